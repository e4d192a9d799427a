/*
 * Runs one behaviour tree as a state machine that can be resumed and is ticked over and over. Tick
 * sets the shared active agent and data, runs a seven-step top-level sequence through Tick0, and
 * then clears that state. Each step is either one of four nested tree instances or a leaf script.
 * A leaf is dispatched by numeric ID through TickAgent on the calling tree, where an optional init
 * delegate, a tick delegate or the agent's own Tick decides the result. Index, init and reset
 * flags for each node persist between ticks, so a step that returns Running is resumed on the next
 * tick rather than restarted. A Reset requested while a tick is running waits until that tick
 * ends.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Generated tree class for id = 3
/// </summary>
public class BTBehaviourLibraryDragonLordT3 : Tree
{

    /// <summary>Tree constructor.</summary>
    /// <param name="agent">Current agent</param>
    internal BTBehaviourLibraryDragonLordT3(IAgent agent, Boolean reflectAgent)
        : base()
    {

        //Initialize (if needed) required components:
        Core.Init();

        // Core.Init runs before the tree is bound to the agent. The parameterless constructor
        // below stops after Core.Init, so it neither binds an agent nor looks up delegates.
        base.Init(agent);

        //Reflect agent:
        if (reflectAgent)
        {
            // ReflectForwards looks up delegates on the agent object by name for each script ID.
            // The one-argument constructor passes true, so a tree built with only an agent
            // reflects by default.
            this.ReflectForwards(agent);
        }
    }


    /// <summary>Tree constructor.</summary>
    /// <param name="agent">Current agent</param>
    internal BTBehaviourLibraryDragonLordT3(IAgent agent) : this(agent, true) { }

    /// <summary>Tree constructor.</summary>
    internal BTBehaviourLibraryDragonLordT3() : base()
    {

        //Initialize (if needed) required components:
        Core.Init();
    }

    //Actions enumeration reference:
    public override Type LibraryActions { get { return typeof(global::BLBehaviourLibraryDragonLord.ActionType); } }

    /// <summary>Whether tree is currently ticked.</summary>
    public override Boolean TickActive { get { return tickActive; } }

    /// <summary>Current tick/reset context as integer value.</summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; } }

    /// <summary>Quantum of tree.</summary>
    public override float Frequency { get { return 3.0f; } }

    /// <summary>
    /// ID of currently accessed library script.
    /// Only valid when in TickAgent or ResetAgent
    /// </summary>
    public override int ActiveID
    {
        // activeID is set at the start of TickAgent and ResetAgent and put back to -1 before they
        // return, so outside those calls this reads -1.
        get { return this.activeID; }
    }

    /// <summary>
    /// String argument passed from tick or reset caller.
    /// </summary>
    public override string ActiveStringParameter
    {
        // During a leaf tick this carries the node's string argument, for example "Run" for the
        // StartAnimation step in Tick1. TickAgent sets it back to string.Empty when it finishes.
        get { return this.activeStringParameter; }
    }

    /// <summary>
    /// Float argument passed from tick or reset caller.
    /// </summary>
    public override float ActiveFloatParameter
    {
        // Has the same lifetime as the string parameter: set on entry to TickAgent or ResetAgent
        // and 0 after TickAgent finishes. The DragonSeekTarget step in Tick2 passes 2.
        get { return this.activeFloatParameter; }
    }

    /// <summary>
    /// Current tick/reset calling agent.
    /// </summary>
    public override IAgent ActiveAgent
    {
        // Non-null only while Tick or Reset of this tree is executing, because both clear it
        // before returning. Nested trees are ticked with the sender's ActiveAgent, not with this
        // field.
        get { return this.activeAgent; }
    }

    /// <summary>
    /// Dynamic agent data.
    /// </summary>
    public override object ActiveData
    {
        // Like ActiveAgent, this holds the data argument of Tick or Reset only for the duration of
        // that call.
        get { return this.activeData; }
    }

    /// <summary>
    /// ID of last ticked script.
    /// </summary>
    public override int LastTicked
    {
        // Both setters below write this field, so it holds whichever action or decorator ID was
        // written last.
        get { return this.lastTicked; }
    }

    /// <summary>
    /// ID of last ticked Behave.Runtime.IAction script (2). Logic specific.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)this.lastTickedAction; }
        // The int is cast to the library's ActionType enum, and the value is also copied into
        // lastTicked. Tick1, Tick2, Tick5 and Tick6 write 17, 7, 13 and 10 here on the sender
        // after each leaf tick.
        set { this.lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; this.lastTicked = (int)this.lastTickedAction; }
    }

    /// <summary>
    /// ID of last ticked Behave.Runtime.IDecorator script (20). Logic specific.
    /// </summary>
    public override int LastTickedDecorator
    {
        // Tick3 writes 29 here after the decorator tick. As with the action setter, writing also
        // updates lastTicked.
        get { return (int)this.lastTickedDecorator; }
        set { this.lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; }
    }

    /// <summary>
    /// Current tick time.
    /// </summary>
    public override float LastTickTime
    {
        // Taken from Resources.Time at the start of every Tick and never cleared, so between ticks
        // it holds the time of the most recent tick.
        get { return this.lastTickTime; }
    }

    /// <summary>
    /// Name of tree in Global Library. May be null if local tree.
    /// </summary>
    public override String Name
    {
        get
        {
            // A fixed library path. ToString returns the same string.
            return @"FLYING/DragonChase"; ;
        }
    }

    /// <summary>
    /// Name of tree in Global Library. May be null if local tree.
    /// </summary>
    public override String ToString()
    {
        // Returns Name, so the tree prints as its library path.
        return this.Name;
    }

    /// <summary>
    /// Returns currently active component ID.
    /// </summary>
    public override int ActiveComponent
    {
        // This is the ID last passed to SetActiveComponent. It is not reset after a tick, so
        // between ticks it names the last node that was entered.
        get { return this.activeComponent; }
    }

    /// <summary>
    /// True if current IAction is initializing.
    /// </summary>
    public override Boolean TickInit
    {
        // Mirrors the init argument of the latest TickAgent call. TickAgent does not clear it on
        // exit.
        get { return this.init; }
    }

    /// <summary>
    /// Returns currently active component tree.
    /// </summary>
    public override Tree ActiveReferenceTree
    {
        // Non-null only after SetActiveComponent was last called with one of the nested-tree node
        // IDs, 7 to 10.
        get { return this.activeReferenceTree; }
    }

    /// <summary>Local storage memory usage in bytes</summary>
    public override Int32 DataSize { get { return 440; } }

    /// <summary>
    /// Whether debug is available for this component.
    /// </summary>
    public override bool DebugAvailable { get { return false; } }

    /// <summary>
    /// Byte data of compiled asset.
    /// May be null.
    /// </summary>
    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// Whether or not the tree is plugged for Active Hybrid Tree components.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Sets currently active component.
    /// </summary>
    /// <param name="id">Component ID</param>
    private void SetActiveComponent(int id)
    {
        // Each of Tick0 to Tick10 calls this on entry with its own node number, so the innermost
        // call wins. For example, a tick that goes Tick0, Tick3, Tick4, Tick5 ends with 5.
        this.activeComponent = id;
        switch (id)
        {
            // IDs 7 to 10 are the nodes that tick the nested trees ref7 to ref10. Every other ID,
            // including 0 for the root sequence, sets the reference to null.
            case 7: this.activeReferenceTree = @ref7; break;
            case 8: this.activeReferenceTree = @ref8; break;
            case 9: this.activeReferenceTree = @ref9; break;
            case 10: this.activeReferenceTree = @ref10; break;
            default: this.activeReferenceTree = null; break;
        }
    }


    /// <summary>
    /// Clears tree.
    /// Tick returns Success or Failure if done.
    /// </summary>
    /// <param name="agent">Current agent</param>
    /// <param name="sender">Tick/reset calling tree</param>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {

        // While tickActive is true, a Reset that arrives during Tick0 (for example from a
        // delegate) only records a request and does not reset nodes mid-evaluation.
        tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;


        // Tick0 continues the top-level sequence from the step stored in idx0 rather than from the
        // first step.
        BehaveResult @return = Tick0(sender);

        // Agent and data are cleared before the reset check, so a deferred Reset below gets them
        // again from the method arguments.
        this.activeData = null;
        this.activeAgent = null;
        tickActive = false;
        //Check reset request:
        if (this.resetRequest)
        {
            // Performs a Reset that was requested while tickActive was true. tickActive is already
            // false here, so this call resets instead of deferring again. The result computed
            // before the reset is still returned.
            Reset(agent, sender, data);
        }
        return @return;
    }

    /// <summary>
    ///  Resets tree.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {

        // A reset during a tick is only flagged. Tick performs it after Tick0 returns.
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }


        // Clearing the flag here consumes a request made during the preceding tick.
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;


        // Reset0 does nothing unless the root sequence has been ticked since its last reset.
        // Resetting an idle tree therefore only clears the bookkeeping below.
        Reset0(sender);

        this.activeData = null;
        this.activeAgent = null;
        // These three values go back to Unknown even when Reset0 had nothing to reset.
        this.lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)BLBehaviourLibraryDragonLord.ActionType.Unknown;
        this.lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }
    /// <summary>
    /// Node initialization used by Exec_0.
    /// </summary>
    /// <param name="id">Script ID</param>
    /// <param name="init">Init flag. True between BehaveResult.Running and result</param>
    /// <param name="sender">Calling tree</param>
    /// <param name="stringParameter">String argument passed from tick or reset caller.</param>
    /// <param name="floatParameter">Float argument passed from tick or reset caller.</param>
    /// <returns>Behave.Runtime.BehaveResult.Success or Behave.Runtime.BehaveResult.Failure if tree completionm Behave.Runtime.BehaveResult.Running otherwise</returns>
    public override BehaveResult TickAgent(Int32 id, Boolean init, Tree sender, String stringParameter, Single floatParameter)
    {
        BehaveResult @return = BehaveResult.Success;

        // The ID and arguments are exposed through ActiveID and the parameter properties while the
        // script runs, so a delegate or the agent can read which node called it and with what
        // argument.
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

        // Every case follows one pattern. When init is true and an init delegate exists, a Failure
        // from it ends the call with Failure. Otherwise the tick delegate, or else
        // sender.ActiveAgent.Tick, supplies the result in the same call. Example: init true,
        // AIFStop returns Success and ATFStop is null, so the result is
        // sender.ActiveAgent.Tick(sender).
        switch (id)
        {
            case 18:
                // Variant = Stop
                if (init == true && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFStop != null)
                    {
                        @return = ATFStop(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 17:
                // Variant = StartAnimation
                if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFStartAnimation != null)
                    {
                        @return = ATFStartAnimation(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 3:
                // Variant = Attack
                if (init == true && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFAttack != null)
                    {
                        @return = ATFAttack(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 21:
                // Variant = Wait
                if (init == true && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFWait != null)
                    {
                        @return = ATFWait(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 8:
                // Variant = EnableBreath
                if (init == true && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFEnableBreath != null)
                    {
                        @return = ATFEnableBreath(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 2:
                // Variant = AnimateWizard
                if (init == true && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFAnimateWizard != null)
                    {
                        @return = ATFAnimateWizard(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 4:
                // Variant = AttackWizard
                if (init == true && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFAttackWizard != null)
                    {
                        @return = ATFAttackWizard(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 16:
                // Variant = SpawnChild
                if (init == true && AIFSpawnChild != null && AIFSpawnChild(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFSpawnChild != null)
                    {
                        @return = ATFSpawnChild(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 9:
                // Variant = EvadeTarget
                if (init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFEvadeTarget != null)
                    {
                        @return = ATFEvadeTarget(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 13:
                // Variant = Jump
                if (init == true && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFJump != null)
                    {
                        @return = ATFJump(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 10:
                // Variant = Fly
                if (init == true && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFFly != null)
                    {
                        @return = ATFFly(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 7:
                // Variant = DragonSeekTarget
                if (init == true && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (ATFDragonSeekTarget != null)
                    {
                        @return = ATFDragonSeekTarget(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            // IDs 28, 24 and 29 are decorators and use the D-prefixed delegates, but they are
            // dispatched exactly like the actions.
            case 28:
                // Variant = IfRandom
                if (init == true && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (DTFIfRandom != null)
                    {
                        @return = DTFIfRandom(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 24:
                // Variant = Duration
                if (init == true && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (DTFDuration != null)
                    {
                        @return = DTFDuration(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case 29:
                // Variant = IfTargetHigh
                if (init == true && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure) { @return = BehaveResult.Failure; }
                else
                    if (DTFIfTargetHigh != null)
                    {
                        @return = DTFIfTargetHigh(sender);
                    }
                    else
                    {
                        @return = sender.ActiveAgent.Tick(sender);
                    }
                break;
            // Only these 15 IDs are handled, the same set the Set*Forward methods accept and
            // ReflectForwards names. Any other ID is logged and yields Failure. A leaf node that
            // gets Failure resets itself and fails the enclosing sequence.
            default:
                Resources.LogError(@"Tree evaluation error: Invalid ID: " + id);
                @return = BehaveResult.Failure;
                break;
        }


        // Only the ID and the two arguments are cleared here. The init value stays readable
        // through TickInit until the next call.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
        return @return;
    }
    /// <summary>
    /// Node reset used by Exec_0.
    /// </summary>
    /// <param name="id">Script ID</param>
    /// <param name="sender">Calling tree</param>
    /// <param name="stringParameter">String argument passed from tick or reset caller.</param>
    /// <param name="floatParameter">Float argument passed from tick or reset caller.</param>
    public override void ResetAgent(Int32 id, Tree sender, String stringParameter, Single floatParameter)
    {
        // Unlike TickAgent, this method has no init step and reports no error for unknown IDs. Any
        // ID without a reset delegate, listed or not, falls through to sender.ActiveAgent.Reset.
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

        switch (id)
        {
            // When a reset delegate is set, it replaces the agent's reset for that ID. The method
            // then returns early after putting activeID back to -1, leaving the string and float
            // arguments as they were set until the next call.
            case 18:
                // Variant = Stop

                if (ARFStop != null)
                {
                    ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 17:
                // Variant = StartAnimation

                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 3:
                // Variant = Attack

                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 21:
                // Variant = Wait

                if (ARFWait != null)
                {
                    ARFWait(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 8:
                // Variant = EnableBreath

                if (ARFEnableBreath != null)
                {
                    ARFEnableBreath(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 2:
                // Variant = AnimateWizard

                if (ARFAnimateWizard != null)
                {
                    ARFAnimateWizard(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 4:
                // Variant = AttackWizard

                if (ARFAttackWizard != null)
                {
                    ARFAttackWizard(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 16:
                // Variant = SpawnChild

                if (ARFSpawnChild != null)
                {
                    ARFSpawnChild(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 9:
                // Variant = EvadeTarget

                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 13:
                // Variant = Jump

                if (ARFJump != null)
                {
                    ARFJump(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 10:
                // Variant = Fly

                if (ARFFly != null)
                {
                    ARFFly(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 7:
                // Variant = DragonSeekTarget

                if (ARFDragonSeekTarget != null)
                {
                    ARFDragonSeekTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 28:
                // Variant = IfRandom

                if (DRFIfRandom != null)
                {
                    DRFIfRandom(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 24:
                // Variant = Duration

                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 29:
                // Variant = IfTargetHigh

                if (DRFIfTargetHigh != null)
                {
                    DRFIfTargetHigh(sender);
                    this.activeID = -1;
                    return;
                }
                break;
        }
        // Reached for every ID whose case had no reset delegate, including IDs that no case lists.
        sender.ActiveAgent.Reset(sender);


        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// External node ini assignment interface.
    /// Used internally for forward interfacing.
    /// Only one interface can be assigned per node (complex not supported).
    /// In case of multiple assignments, last one is used.
    /// </summary>
    /// <param name="id">Script ID</param>
    /// <param name="init">Ini delegate</param>
    /// <returns>True if script with given ID exists</returns>
    public override Boolean SetInitForward(Int32 id, TickForward init)
    {
        // Each ID maps to exactly one init field. Assigning again replaces the previous delegate,
        // and assigning null removes it, so TickAgent skips the init check for that ID.
        switch (id)
        {
            case 18:
                //Variant = Stop;
                AIFStop = init;
                break;
            case 17:
                //Variant = StartAnimation;
                AIFStartAnimation = init;
                break;
            case 3:
                //Variant = Attack;
                AIFAttack = init;
                break;
            case 21:
                //Variant = Wait;
                AIFWait = init;
                break;
            case 8:
                //Variant = EnableBreath;
                AIFEnableBreath = init;
                break;
            case 2:
                //Variant = AnimateWizard;
                AIFAnimateWizard = init;
                break;
            case 4:
                //Variant = AttackWizard;
                AIFAttackWizard = init;
                break;
            case 16:
                //Variant = SpawnChild;
                AIFSpawnChild = init;
                break;
            case 9:
                //Variant = EvadeTarget;
                AIFEvadeTarget = init;
                break;
            case 13:
                //Variant = Jump;
                AIFJump = init;
                break;
            case 10:
                //Variant = Fly;
                AIFFly = init;
                break;
            case 7:
                //Variant = DragonSeekTarget;
                AIFDragonSeekTarget = init;
                break;
            case 28:
                //Variant = IfRandom;
                DIFIfRandom = init;
                break;
            case 24:
                //Variant = Duration;
                DIFDuration = init;
                break;
            case 29:
                //Variant = IfTargetHigh;
                DIFIfTargetHigh = init;
                break;
            // Returns false without touching any field when the ID is not one of this tree's
            // scripts.
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// External node tick assignment interface.
    /// Used internally for forward interfacing.
    /// Only one interface can be assigned per node (complex not supported).
    /// In case of multiple assignments, last one is used.
    /// </summary>
    /// <param name="id">Script ID</param>
    /// <param name="tick">Tick delegate</param>
    /// <returns>True if script with given ID exists</returns>
    public override Boolean SetTickForward(Int32 id, TickForward tick)
    {
        // Uses the same ID table as SetInitForward. A tick delegate set here is used in TickAgent
        // instead of the agent's Tick for that ID.
        switch (id)
        {
            case 18:
                //Variant = Stop;
                ATFStop = tick;
                break;
            case 17:
                //Variant = StartAnimation;
                ATFStartAnimation = tick;
                break;
            case 3:
                //Variant = Attack;
                ATFAttack = tick;
                break;
            case 21:
                //Variant = Wait;
                ATFWait = tick;
                break;
            case 8:
                //Variant = EnableBreath;
                ATFEnableBreath = tick;
                break;
            case 2:
                //Variant = AnimateWizard;
                ATFAnimateWizard = tick;
                break;
            case 4:
                //Variant = AttackWizard;
                ATFAttackWizard = tick;
                break;
            case 16:
                //Variant = SpawnChild;
                ATFSpawnChild = tick;
                break;
            case 9:
                //Variant = EvadeTarget;
                ATFEvadeTarget = tick;
                break;
            case 13:
                //Variant = Jump;
                ATFJump = tick;
                break;
            case 10:
                //Variant = Fly;
                ATFFly = tick;
                break;
            case 7:
                //Variant = DragonSeekTarget;
                ATFDragonSeekTarget = tick;
                break;
            case 28:
                //Variant = IfRandom;
                DTFIfRandom = tick;
                break;
            case 24:
                //Variant = Duration;
                DTFDuration = tick;
                break;
            case 29:
                //Variant = IfTargetHigh;
                DTFIfTargetHigh = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// External node reset assignment interface.
    /// Used internally for forward interfacing.
    /// Only one interface can be assigned per node (complex not supported).
    /// In case of multiple assignments, last one is used.
    /// </summary>
    /// <param name="id">Script ID</param>
    /// <param name="reset">Reset delegate</param>
    /// <returns>True if script with given ID exists</returns>
    public override Boolean SetResetForward(Int32 id, ResetForward reset)
    {
        // A reset delegate set here makes ResetAgent call it instead of the agent's Reset for that
        // ID.
        switch (id)
        {
            case 18:
                //Variant = Stop;
                ARFStop = reset;
                break;
            case 17:
                //Variant = StartAnimation;
                ARFStartAnimation = reset;
                break;
            case 3:
                //Variant = Attack;
                ARFAttack = reset;
                break;
            case 21:
                //Variant = Wait;
                ARFWait = reset;
                break;
            case 8:
                //Variant = EnableBreath;
                ARFEnableBreath = reset;
                break;
            case 2:
                //Variant = AnimateWizard;
                ARFAnimateWizard = reset;
                break;
            case 4:
                //Variant = AttackWizard;
                ARFAttackWizard = reset;
                break;
            case 16:
                //Variant = SpawnChild;
                ARFSpawnChild = reset;
                break;
            case 9:
                //Variant = EvadeTarget;
                ARFEvadeTarget = reset;
                break;
            case 13:
                //Variant = Jump;
                ARFJump = reset;
                break;
            case 10:
                //Variant = Fly;
                ARFFly = reset;
                break;
            case 7:
                //Variant = DragonSeekTarget;
                ARFDragonSeekTarget = reset;
                break;
            case 28:
                //Variant = IfRandom;
                DRFIfRandom = reset;
                break;
            case 24:
                //Variant = Duration;
                DRFDuration = reset;
                break;
            case 29:
                //Variant = IfTargetHigh;
                DRFIfTargetHigh = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Forwards external delegate interface by name matching using reflection.
    /// Check debug for unreflected implementations.
    /// </summary>
    /// <param name="target">Instance of script chain context</param>
    public override void ReflectForwards(Object target)
    {
        // A null target is ignored. Otherwise each of the 15 script IDs is paired with a member
        // name made of its variant plus "Action" or "Decorator", and the base overload receives
        // the ID and that name.
        if (target == null) return;
        //Variant = Stop;
        this.ReflectForwards(target, 18, "StopAction");
        //Variant = StartAnimation;
        this.ReflectForwards(target, 17, "StartAnimationAction");
        //Variant = Attack;
        this.ReflectForwards(target, 3, "AttackAction");
        //Variant = Wait;
        this.ReflectForwards(target, 21, "WaitAction");
        //Variant = EnableBreath;
        this.ReflectForwards(target, 8, "EnableBreathAction");
        //Variant = AnimateWizard;
        this.ReflectForwards(target, 2, "AnimateWizardAction");
        //Variant = AttackWizard;
        this.ReflectForwards(target, 4, "AttackWizardAction");
        //Variant = SpawnChild;
        this.ReflectForwards(target, 16, "SpawnChildAction");
        //Variant = EvadeTarget;
        this.ReflectForwards(target, 9, "EvadeTargetAction");
        //Variant = Jump;
        this.ReflectForwards(target, 13, "JumpAction");
        //Variant = Fly;
        this.ReflectForwards(target, 10, "FlyAction");
        //Variant = DragonSeekTarget;
        this.ReflectForwards(target, 7, "DragonSeekTargetAction");
        //Variant = IfRandom;
        this.ReflectForwards(target, 28, "IfRandomDecorator");
        //Variant = Duration;
        this.ReflectForwards(target, 24, "DurationDecorator");
        //Variant = IfTargetHigh;
        this.ReflectForwards(target, 29, "IfTargetHighDecorator");
    }

    /// <summary>
    /// Resets forwards by name matching using reflection.
    /// Check debug for unreflected implementations.
    /// </summary>
    /// <param name="target">Instance of script chain context</param>
    public override void ResetForwards(Object target)
    {
        //Variant = Stop;
        Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
        // Each forward field is passed by reference, together with target, to
        // Resources.ClearDelegate: three per script (init, tick, reset), 45 in all. The AIFStop
        // call just above belongs to this same group.
        Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
        //Variant = StartAnimation;
        Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
        //Variant = Attack;
        Resources.ClearDelegate<TickForward>(ref this.AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFAttack, target);
        //Variant = Wait;
        Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
        //Variant = EnableBreath;
        Resources.ClearDelegate<TickForward>(ref this.AIFEnableBreath, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFEnableBreath, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFEnableBreath, target);
        //Variant = AnimateWizard;
        Resources.ClearDelegate<TickForward>(ref this.AIFAnimateWizard, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFAnimateWizard, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFAnimateWizard, target);
        //Variant = AttackWizard;
        Resources.ClearDelegate<TickForward>(ref this.AIFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFAttackWizard, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFAttackWizard, target);
        //Variant = SpawnChild;
        Resources.ClearDelegate<TickForward>(ref this.AIFSpawnChild, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFSpawnChild, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFSpawnChild, target);
        //Variant = EvadeTarget;
        Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target);
        //Variant = Jump;
        Resources.ClearDelegate<TickForward>(ref this.AIFJump, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFJump, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFJump, target);
        //Variant = Fly;
        Resources.ClearDelegate<TickForward>(ref this.AIFFly, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFFly, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFFly, target);
        //Variant = DragonSeekTarget;
        Resources.ClearDelegate<TickForward>(ref this.AIFDragonSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFDragonSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFDragonSeekTarget, target);
        //Variant = IfRandom;
        Resources.ClearDelegate<TickForward>(ref this.DIFIfRandom, target);
        Resources.ClearDelegate<TickForward>(ref this.DTFIfRandom, target);
        Resources.ClearDelegate<ResetForward>(ref this.DRFIfRandom, target);
        //Variant = Duration;
        Resources.ClearDelegate<TickForward>(ref this.DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref this.DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref this.DRFDuration, target);
        //Variant = IfTargetHigh;
        Resources.ClearDelegate<TickForward>(ref this.DIFIfTargetHigh, target);
        Resources.ClearDelegate<TickForward>(ref this.DTFIfTargetHigh, target);
        Resources.ClearDelegate<ResetForward>(ref this.DRFIfTargetHigh, target);
    }

    /// <summary>
    /// Local sequential executer including ticking and reset.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Setting rst0 marks the root as ticked, which is what lets Reset0 act later.
        this.rst0 = true;
        SetActiveComponent(0);
        BehaveResult switchLocal_0;
        // Step order by idx0: 0 is ref10, 1 is ref9, 2 is ref8, 3 is the StartAnimation leaf with
        // "Run" (Tick1), 4 is DragonSeekTarget (Tick2), 5 is the IfTargetHigh decorator over Jump
        // then Fly (Tick3), and 6 is ref7.
        switch (this.idx0)
        {
            case 0:
                switchLocal_0 = Tick10(sender);
                break;
            case 1:
                switchLocal_0 = Tick9(sender);
                break;
            case 2:
                switchLocal_0 = Tick8(sender);
                break;
            case 3:
                switchLocal_0 = Tick1(sender);
                break;
            case 4:
                switchLocal_0 = Tick2(sender);
                break;
            case 5:
                switchLocal_0 = Tick3(sender);
                break;
            case 6:
                switchLocal_0 = Tick7(sender);
                break;
            default:
                // An idx0 past the last step is treated as a finished sequence: the sequence is
                // reset and reports Success.
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (switchLocal_0)
        {
            case BehaveResult.Success:
                // On Success the cursor moves to the next step. With 7 steps, success of step 6
                // makes idx0 equal 7, so the whole sequence succeeds and rewinds.
                this.idx0++;
                if (this.idx0 >= 7)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                // Only after step 3 (StartAnimation) succeeds does the sequence go on within the
                // same tick, recursing into Tick0 to start DragonSeekTarget at once. After any
                // other step the tree returns Running and the next step waits for the next Tick.
                // Example: idx0 is 3, Tick1 returns Success, idx0 becomes 4, and 4-1 = 3 leads to
                // Tick0, which runs Tick2.
                switch (this.idx0 - 1)
                {
                    case 3:
                        return Tick0(sender);
                    default:
                        return BehaveResult.Running;
                }
                
            // Any failing step resets the whole sequence, so the next Tick starts again at ref10.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            // Running keeps idx0 unchanged, so the same step is ticked again on the next call.
            default:
                return BehaveResult.Running;
        }
    }
    private void Reset0(Tree sender)
    {
        // rst0 is false after a reset until Tick0 runs again. This makes repeated resets return
        // immediately and keeps ResetAgent from being called for nodes that were never ticked.
        if (this.rst0 == false)
        {
            return;
        }


        this.idx0 = 0;
        // Every child reset is called, but each one returns at once unless that child was ticked
        // since its own last reset.
        Reset10(sender);
        Reset9(sender);
        Reset8(sender);
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset7(sender);
        this.rst0 = false;
    }
    private BehaveResult Tick1(Tree sender)
    {
        this.rst1 = true;
        SetActiveComponent(1);
        // The leaf is dispatched through sender.TickAgent, so the sender's delegates and agent
        // handle ID 17, with "Run" as the string argument. init1 is true on the first tick of each
        // run.
        BehaveResult switchLocal_0 = sender.TickAgent(17, this.init1, sender, "Run", 0.0f);
        sender.LastTickedAction = 17;

        // init1 becomes false only while the action reports Running. The init delegate therefore
        // fires once per run, and again after the action completes or is reset.
        this.init1 = !(switchLocal_0 == BehaveResult.Running);

        switch (switchLocal_0)
        {
            case BehaveResult.Success:
                // Completion resets the node. This calls ResetAgent for ID 17 and sets init1 back
                // to true.
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }


    }
    /// <summary>
    /// Skipped when the node has not been ticked since its last reset. Otherwise it sets init1 back
    /// to true and forwards the reset to the sender's ResetAgent with the same arguments the tick
    /// used.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (this.rst1 == false)
        {
            return;
        }


        this.init1 = true;
        sender.ResetAgent(17, sender, "Run", 0.0f);
        this.rst1 = false;
    }
    private BehaveResult Tick2(Tree sender)
    {
        this.rst2 = true;
        SetActiveComponent(2);
        // Follows the same leaf pattern as Tick1, for ID 7 (DragonSeekTarget), with an empty
        // string and a float argument of 2 that Reset2 repeats.
        BehaveResult switchLocal_0 = sender.TickAgent(7, this.init2, sender, string.Empty, 2);
        sender.LastTickedAction = 7;

        this.init2 = !(switchLocal_0 == BehaveResult.Running);

        switch (switchLocal_0)
        {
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
    /// <summary>
    /// Mirrors Reset1 for ID 7, passing the same empty string and the value 2.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (this.rst2 == false)
        {
            return;
        }


        this.init2 = true;
        sender.ResetAgent(7, sender, string.Empty, 2);
        this.rst2 = false;
    }
    private BehaveResult Tick3(Tree sender)
    {
        this.rst3 = true;
        SetActiveComponent(3);
        // The decorator's init flag init3 is not updated from the decorator's own result. It is
        // cleared only along paths where the decorator or its branch is still running, and set
        // back to true by Reset3.
        BehaveResult switchLocal_0 = sender.TickAgent(29, this.init3, sender, string.Empty, 0.0f);
        sender.LastTickedDecorator = 29;

        // Decorator Success runs the Jump-then-Fly sequence in Tick4 and passes its outcome up.
        // Decorator Failure skips the branch and reports Success, so the root sequence moves on.
        // Decorator Running still ticks the branch.
        switch (switchLocal_0)
        {
            case BehaveResult.Success:
                switch (Tick4(sender))
                {
                    case BehaveResult.Success:
                        Reset3(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init3 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                // Example: the decorator returns Failure, Reset3 resets the decorator and Tick4 if
                // it was ticked, this node returns Success, and Tick0 advances idx0 from 5 to 6.
                Reset3(sender);
                return BehaveResult.Success;
            default:
                // While the decorator is Running, the branch is ticked anyway. A branch that
                // finishes is reset so it starts over on the next tick, and this node keeps
                // returning Running until the decorator returns Success or Failure.
                switch (Tick4(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                this.init3 = false;
                return BehaveResult.Running;
        }


    }
    private void Reset3(Tree sender)
    {
        if (this.rst3 == false)
        {
            return;
        }


        this.init3 = true;
        sender.ResetAgent(29, sender, string.Empty, 0.0f);

        // Reset3 also resets the nested sequence, so a decorator reset rewinds idx4 to the Jump
        // step.
        Reset4(sender);
        this.rst3 = false;
    }
    private BehaveResult Tick4(Tree sender)
    {
        this.rst4 = true;
        SetActiveComponent(4);
        BehaveResult switchLocal_0;
        // A two-step sequence: idx4 0 is Jump (Tick5) and idx4 1 is Fly (Tick6).
        switch (this.idx4)
        {
            case 0:
                switchLocal_0 = Tick5(sender);
                break;
            case 1:
                switchLocal_0 = Tick6(sender);
                break;
            default:
                Reset4(sender);
                return BehaveResult.Success;
        }
        switch (switchLocal_0)
        {
            case BehaveResult.Success:
                this.idx4++;
                if (this.idx4 >= 2)
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }
                // Unlike the root sequence, a successful step here continues in the same tick by
                // recursing into Tick4. Example: idx4 is 0 and Jump succeeds, so idx4 becomes 1,
                // 1-1 = 0 leads to Tick4, and Tick4 runs Tick6. If Fly also succeeds, idx4 becomes
                // 2, so Tick4 resets and returns Success.
                switch (this.idx4 - 1)
                {
                    case 0:
                        return Tick4(sender);
                    case 1:
                        return Tick4(sender);
                    default:
                        return BehaveResult.Running;
                }
                
            case BehaveResult.Failure:
                // A failure in either step rewinds idx4 to 0 through Reset4 before reporting
                // Failure to Tick3.
                Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds the Jump-Fly sequence and resets both steps. It is called when Tick4 completes, from
    /// Tick3 when the branch finishes while the decorator is still running, and from Reset3.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (this.rst4 == false)
        {
            return;
        }


        this.idx4 = 0;
        Reset5(sender);

        Reset6(sender);
        this.rst4 = false;
    }
    private BehaveResult Tick5(Tree sender)
    {
        this.rst5 = true;
        SetActiveComponent(5);
        // The Jump leaf uses ID 13 with no arguments and follows the same init and reset rules as
        // Tick1.
        BehaveResult switchLocal_0 = sender.TickAgent(13, this.init5, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 13;

        this.init5 = !(switchLocal_0 == BehaveResult.Running);

        switch (switchLocal_0)
        {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }


    }
    private void Reset5(Tree sender)
    {
        if (this.rst5 == false)
        {
            return;
        }


        this.init5 = true;
        sender.ResetAgent(13, sender, string.Empty, 0.0f);
        this.rst5 = false;
    }
    private BehaveResult Tick6(Tree sender)
    {
        this.rst6 = true;
        SetActiveComponent(6);
        // The Fly leaf uses ID 10 and follows the same pattern. Its success completes the two-step
        // sequence in Tick4.
        BehaveResult switchLocal_0 = sender.TickAgent(10, this.init6, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 10;

        this.init6 = !(switchLocal_0 == BehaveResult.Running);

        switch (switchLocal_0)
        {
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
    private void Reset6(Tree sender)
    {
        if (this.rst6 == false)
        {
            return;
        }


        this.init6 = true;
        sender.ResetAgent(10, sender, string.Empty, 0.0f);
        this.rst6 = false;
    }
    private BehaveResult Tick7(Tree sender)
    {
        this.rst7 = true;
        SetActiveComponent(7);
        // Nested trees are ticked with the sender's agent and data, not with fields of their own.
        // ref7 is created with the parameterless constructor and is the last step of the root
        // sequence.
        BehaveResult switchLocal_0 = this.ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (switchLocal_0)
        {
            case BehaveResult.Success:
                // As with leaves, the nested tree is reset once it finishes, so its next tick
                // starts from the beginning.
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Only reaches ref7.Reset when ref7 was ticked since its last reset, so a nested tree that
    /// never ran is not reset.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (this.rst7 == false)
        {
            return;
        }


        this.ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst7 = false;
    }
    private BehaveResult Tick8(Tree sender)
    {
        this.rst8 = true;
        SetActiveComponent(8);
        // ref8 is step 2 of the root sequence and follows the same tick and reset rules as ref7.
        BehaveResult switchLocal_0 = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (switchLocal_0)
        {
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
    private void Reset8(Tree sender)
    {
        if (this.rst8 == false)
        {
            return;
        }


        this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst8 = false;
    }
    private BehaveResult Tick9(Tree sender)
    {
        this.rst9 = true;
        SetActiveComponent(9);
        // ref9 is step 1 of the root sequence and follows the same rules.
        BehaveResult switchLocal_0 = this.ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (switchLocal_0)
        {
            case BehaveResult.Success:
                Reset9(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    private void Reset9(Tree sender)
    {
        if (this.rst9 == false)
        {
            return;
        }


        this.ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst9 = false;
    }
    private BehaveResult Tick10(Tree sender)
    {
        this.rst10 = true;
        SetActiveComponent(10);
        // ref10 is step 0, the first thing ticked after the sequence is reset.
        BehaveResult switchLocal_0 = this.ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (switchLocal_0)
        {
            case BehaveResult.Success:
                Reset10(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    private void Reset10(Tree sender)
    {
        if (this.rst10 == false)
        {
            return;
        }


        this.ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst10 = false;
    }


    //Local variables declaration:
#pragma warning disable 0649 //Never assigned to.
    private int activeComponent = (int)-1, activeID = (int)-1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0.0f;
    /// <summary>
    /// activeAgent and activeData are set only inside Tick or Reset and cleared before those
    /// methods return.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// tickActive and resetRequest together defer a reset: Reset during a tick sets resetRequest,
    /// and Tick performs the reset on exit.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    /// <summary>
    /// Set from the init argument of each TickAgent call and read through TickInit.
    /// </summary>
    private bool init;
    private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    /// <summary>
    /// These flags start true, so the first tick of each leaf or decorator is an init tick. Node 4
    /// is a sequence with no script of its own and has no such flag.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    /// <summary>
    /// The four nested trees are created along with this tree and reused for its lifetime. They are
    /// reset, not recreated, when their step finishes.
    /// </summary>
    private BTBehaviourLibraryDragonLordT0 ref7 = new BTBehaviourLibraryDragonLordT0();
    private BTBehaviourLibraryDragonLordT14 ref8 = new BTBehaviourLibraryDragonLordT14();
    private BTBehaviourLibraryDragonLordT13 ref9 = new BTBehaviourLibraryDragonLordT13();
    private BTBehaviourLibraryDragonLordT11 ref10 = new BTBehaviourLibraryDragonLordT11();
#pragma warning restore 0649 //Never assigned to.
    /// <summary>
    /// idx0 and idx4 are the cursors of the two sequences. They persist between ticks and are set
    /// to 0 only by Reset0 and Reset4.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;
    /// <summary>
    /// Each rst flag records that its node was ticked since its last reset. Each node's tick sets
    /// its flag and its reset clears it, which keeps reset calls from reaching scripts that never
    /// ran.
    /// </summary>
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    private int idx4 = 0;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    private bool rst7 = false;
    private bool rst8 = false;
    private bool rst9 = false;
    private bool rst10 = false;


    //External forwards declaration:
    private TickForward AIFStop;
    /// <summary>
    /// There are three delegates per script ID, filled by SetInitForward, SetTickForward and
    /// SetResetForward or by reflection. Each stays null until set, and TickAgent and ResetAgent
    /// fall back to the agent for any null one.
    /// </summary>
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFEnableBreath;
    private TickForward ATFEnableBreath;
    private ResetForward ARFEnableBreath;
    private TickForward AIFAnimateWizard;
    private TickForward ATFAnimateWizard;
    private ResetForward ARFAnimateWizard;
    private TickForward AIFAttackWizard;
    private TickForward ATFAttackWizard;
    private ResetForward ARFAttackWizard;
    private TickForward AIFSpawnChild;
    private TickForward ATFSpawnChild;
    private ResetForward ARFSpawnChild;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFJump;
    private TickForward ATFJump;
    private ResetForward ARFJump;
    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;
    private TickForward AIFDragonSeekTarget;
    private TickForward ATFDragonSeekTarget;
    private ResetForward ARFDragonSeekTarget;
    /// <summary>
    /// The decorator IDs 28, 24 and 29 use the same three-per-script delegates as the actions.
    /// </summary>
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFIfTargetHigh;
    private TickForward DTFIfTargetHigh;
    private ResetForward DRFIfTargetHigh;
}

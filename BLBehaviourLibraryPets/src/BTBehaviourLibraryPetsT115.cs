/*
 * Runs a fixed sequence of seven pet actions for one agent: stop, start the "jump" animation,
 * jump, fly, wait with parameter 0.2, start the "attack_fly_2" animation, then attack with
 * "OnyxFireballs". Tick stores the agent and data and drives Tick0, which resumes the child at
 * idx0 through one leaf method per child. Each leaf asks the sender tree to run an action id
 * through TickAgent, which routes it to delegates bound by the Set*Forward methods or
 * ReflectForwards. Per-leaf init and rst flags carry state between ticks, and a Reset arriving
 * mid-tick waits until the tick ends.
 */
using System;

using Behave.Runtime;


/** Class for the behaviour tree BTBehaviourLibraryPetsT115.
*/
public class BTBehaviourLibraryPetsT115 : Tree
{
    internal BTBehaviourLibraryPetsT115( IAgent agent, bool reflectAgent )
    {
        // The field initializers already hold these values; setting them again here keeps the
        // constructor's starting state explicit before the agent is attached.
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        
        // Each initN flag tells leaf N that its next tick is the first one, so TickAgent passes
        // init=true and the init forward runs before the tick forward.
        init1 = true;
        init2 = true;
        init3 = true;
        init4 = true;
        init5 = true;
        init6 = true;
        init7 = true;

        // Core.Init runs before base.Init so the runtime is ready before the agent is attached to
        // this tree.
        Core.Init();

        base.Init( agent );

        // With reflectAgent false, no forwards are bound here; they must then come from
        // SetInitForward, SetTickForward and SetResetForward, otherwise every action falls through
        // to the agent's own Tick and Reset.
        if (reflectAgent)
        {
            ReflectForwards( agent );
        }
    }

    /** Initialize a new instance of this tree

    @param agent to attach to the new tree instance
    @param reflectAgent if true will use reflection to initialize the forwards using
    ComponentForward attributes present on the agent.
    @sa agent
    @sa ReflectForwards
    */
    internal BTBehaviourLibraryPetsT115( IAgent agent ) : this( agent, true ) { ; }

    /** Prevent the use of the default constructor */
    internal BTBehaviourLibraryPetsT115()
    {
        // Only the runtime core is prepared; no agent is attached and no forwards are reflected.
        Core.Init();
    }

    /// <summary>
    /// Tells the runtime which enum the integer action ids in TickAgent and ResetAgent belong to.
    /// </summary>
    public override Type LibraryActions
    {
        get
        { return typeof( BLBehaviourLibraryPets.ActionType ); }
    }

    /// <summary>
    /// True only between the start and end of Tick; Reset reads tickActive to decide whether to
    /// defer itself.
    /// </summary>
    public override bool TickActive
    {
        get { return tickActive; }
    }

    public override int ActiveContext
    {
        get { return (int)activeContext; }
        // The integer is cast straight into ContextType with no range check, so callers must pass
        // a value from that enum.
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }

    public override float Frequency
    {
        get { return 3f; }
    }

    /// <summary>
    /// Holds the action id only while TickAgent or ResetAgent is running; both set it back to -1 on
    /// the way out.
    /// </summary>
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
        // Non-null only during Tick or Reset, which set the agent on entry and clear it before
        // returning.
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
        // Setting the last ticked action also overwrites lastTicked, so LastTicked reports
        // whichever of action or decorator was set most recently.
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            // Mirrors LastTickedAction: the decorator id is stored and also becomes lastTicked.
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    public override string Name
    {
        get { return "PHOENIX/Fireballs"; }
    }

    public override string ToString()
    {
        return this.Name;
    }

    /// <summary>
    /// The sequencer reports 0 and leaves report 1 to 7, matching the component number each passes
    /// to SetActiveComponent.
    /// </summary>
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    /// <summary>
    /// Reports the init flag of the action currently being dispatched by TickAgent, copied from its
    /// init argument.
    /// </summary>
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
        get { return 68; }
    }

    public override bool DebugAvailable
    {
        get { return false; }
    }

    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }
            
    /// <summary>
    /// Always reports plugged; assignments are accepted and ignored.
    /// </summary>
    public override bool Plugged
    {
        get
        {
            return true;
        }
        set
        {
            return;
        }
    }

    /// <summary>
    /// Entering a component always clears activeReferenceTree, so ActiveReferenceTree stays null in
    /// this tree.
    /// </summary>
    private void SetActiveComponent( int id )
    {
        activeComponent = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// The active* fields describe the call in progress and are reset to these defaults when
    /// TickAgent, ResetAgent or Reset finish.
    /// </summary>
    int activeComponent = -1;
    int activeID = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    bool init1 = true;
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    bool init5 = true;
    bool init6 = true;
    bool init7 = true;

    float activeFloatParameter;
    IAgent activeAgent;
    object activeData;
    Tree activeReferenceTree;
    float lastTickTime;
    int lastTicked;
    bool tickActive;
    /// <summary>
    /// Set when Reset is called while tickActive is true; Tick checks it after finishing and
    /// performs the reset then.
    /// </summary>
    bool resetRequest;
    /// <summary>
    /// Init flag of the action currently inside TickAgent, exposed through TickInit.
    /// </summary>
    bool init;

    /// <summary>
    /// Each action id has three delegate slots: AIF runs once when an action starts, ATF runs on
    /// every tick, ARF runs on reset. A null slot means the agent's own Tick or Reset is used.
    /// </summary>
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFAttackWizard;
    TickForward ATFAttackWizard;
    ResetForward ARFAttackWizard;
    TickForward AIFJump;
    TickForward ATFJump;
    ResetForward ARFJump;
    TickForward AIFFly;
    TickForward ATFFly;
    ResetForward ARFFly;


    /** @sa Tree.Tick. */
    public override BehaveResult Tick( IAgent agent, Tree sender, object data )
    {
        // Agent, data and tick time are published before Tick0 so the leaves and forwards can read
        // them through ActiveAgent, ActiveData and LastTickTime.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult ret = Tick0( sender );

        // Cleared before the deferred reset check so Reset sees tickActive false and runs instead
        // of deferring again.
        activeData = null;
        activeAgent = null;
        tickActive = false;

        if (resetRequest)
        {
            // A reset requested mid-tick runs here with the same agent and data the tick was
            // given, after the tick's result is already decided.
            this.Reset( agent, sender, data );
        }

        return ret;
    }

    /** @sa Tree.Reset. */
    public override void Reset( IAgent agent, Tree sender, object data )
    {
        // Resetting during a tick would rewind idx0 and the leaf flags underneath the running
        // sequencer, so the request is only recorded and replayed at the end of Tick.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;

        activeAgent = agent;
        activeData = data;

        // Reset0 does nothing if the sequencer has not been ticked since its last reset, but the
        // last ticked ids and the context below are cleared either way.
        Reset0( sender );

        activeData = null;
        activeAgent = null;

        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /** @sa Tree.TickAgent.
     * 23  = PHOENIX/PetPhoenix/StartAnimation
     * 24  = PHOENIX/PetPhoenix/Do
     * 25  = PHOENIX/PetPhoenix/Stop
     * 29  = PHOENIX/PetPhoenix/Wait
     * 4   = PHOENIX/PetPhoenix/AttackWizard
     * 16  = PHOENIX/PetPhoenix/Jump
     * 12  = PHOENIX/PetPhoenix/Fly
     */
    public override BehaveResult TickAgent( int id, bool init, Tree sender,
        string stringParameter, float floatParameter )
    {
        // Every path through the switch assigns result, so the initial Success is only a default.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Only the six ids listed as cases are dispatched; any other id, including ones named in
        // the comment above, lands in default, which logs an error and fails.
        switch (id)
        {
        case 23: // PHOENIX/PetPhoenix/StartAnimation
        {
            // The init forward runs only when init is true, meaning the action is starting. If it
            // fails, the tick forward is skipped for this call. If it succeeds, or is absent, the
            // same call goes on to the tick forward or the agent's Tick.
            if (init && AIFStartAnimation != null && AIFStartAnimation( sender ) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (ATFStartAnimation != null)
            {
                result = ATFStartAnimation( sender );
            }
            else
            {
                // With no tick forward bound, the agent active on the sender tree handles the
                // tick, so the sender must be inside its own Tick for ActiveAgent to be set.
                result = sender.ActiveAgent.Tick( sender );
            }
            break;
        }
        // Same init-then-tick dispatch as StartAnimation, using the Stop delegates.
        case 25: // PHOENIX/PetPhoenix/Stop
        {
            if (init && AIFStop != null && AIFStop( sender ) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (ATFStop != null)
            {
                result = ATFStop( sender );
            }
            else
            {
                result = sender.ActiveAgent.Tick( sender );
            }
            break;
        }
        // Same dispatch pattern, using the Jump delegates.
        case 16: // PHOENIX/PetPhoenix/Jump
        {
            if (init && AIFJump != null && AIFJump( sender ) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (ATFJump != null)
            {
                result = ATFJump( sender );
            }
            else
            {
                result = sender.ActiveAgent.Tick( sender );
            }
            break;
        }
        // Same dispatch pattern, using the Wait delegates; the float parameter, 0.2 from Tick5, is
        // readable through ActiveFloatParameter while they run.
        case 29: // PHOENIX/PetPhoenix/Wait
        {
            if (init && AIFWait != null && AIFWait( sender ) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (ATFWait != null)
            {
                result = ATFWait( sender );
            }
            else
            {
                result = sender.ActiveAgent.Tick( sender );
            }
            break;
        }
        // Same dispatch pattern, using the Fly delegates.
        case 12: // PHOENIX/PetPhoenix/Fly
        {
            if (init && AIFFly != null && AIFFly( sender ) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (ATFFly != null)
            {
                result = ATFFly( sender );
            }
            else
            {
                result = sender.ActiveAgent.Tick( sender );
            }
            break;
        }
        // Same dispatch pattern, using the AttackWizard delegates; Tick7 passes "OnyxFireballs" as
        // the string parameter.
        case 4: // PHOENIX/PetPhoenix/AttackWizard
        {
            if (init && AIFAttackWizard != null && AIFAttackWizard( sender ) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (ATFAttackWizard != null)
            {
                result = ATFAttackWizard( sender );
            }
            else
            {
                result = sender.ActiveAgent.Tick( sender );
            }
            break;
        }
        default:
        {
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        }

        // Per-call parameters are cleared so later readers of ActiveID, ActiveStringParameter and
        // ActiveFloatParameter see only values from a call in progress.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    /** @sa Tree.ResetAgent.
     * 23  = PHOENIX/PetPhoenix/StartAnimation
     * 24  = PHOENIX/PetPhoenix/Do
     * 25  = PHOENIX/PetPhoenix/Stop
     * 29  = PHOENIX/PetPhoenix/Wait
     * 4   = PHOENIX/PetPhoenix/AttackWizard
     * 16  = PHOENIX/PetPhoenix/Jump
     * 12  = PHOENIX/PetPhoenix/Fly
     */
    public override void ResetAgent( int id, Tree sender, string stringParameter, float floatParameter )
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // There is no default case: an id without a bound reset forward, known or not, falls
        // through to the agent's Reset after the switch.
        switch (id)
        {
        case 23: // PHOENIX/PetPhoenix/StartAnimation
        {
            // A bound reset forward replaces the agent's Reset for this action; the early return
            // skips the fallback at the end of the method.
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation( sender );
                activeID = -1;
                return;
            }
            break;
        }
        case 25: // PHOENIX/PetPhoenix/Stop
        {
            if (ARFStop != null)
            {
                ARFStop( sender );
                activeID = -1;
                return;
            }
            break;
        }
        case 16: // PHOENIX/PetPhoenix/Jump
        {
            if (ARFJump != null)
            {
                ARFJump( sender );
                activeID = -1;
                return;
            }
            break;
        }
        case 29: // PHOENIX/PetPhoenix/Wait
        {
            if (ARFWait != null)
            {
                ARFWait( sender );
                activeID = -1;
                return;
            }
            break;
        }
        case 12: // PHOENIX/PetPhoenix/Fly
        {
            if (ARFFly != null)
            {
                ARFFly( sender );
                activeID = -1;
                return;
            }
            break;
        }
        case 4: // PHOENIX/PetPhoenix/AttackWizard
        {
            if (ARFAttackWizard != null)
            {
                ARFAttackWizard( sender );
                activeID = -1;
                return;
            }
            break;
        }
        }
        // Reached when the id has no reset forward, so the agent active on the sender tree resets
        // the action instead.
        sender.ActiveAgent.Reset( sender );
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /** @sa Tree.SetInitForward.
     * @returns true if the id is valid
     * @sa TickForward
     */
    public override bool SetInitForward( int id, TickForward init )
    {
        // Stores the delegate in the AIF slot for the id and returns false for ids this tree does
        // not use, leaving all slots unchanged. Passing null clears the slot, so TickAgent skips
        // the init step for that action.
        switch (id)
        {
        case 23: // PHOENIX/PetPhoenix/StartAnimation
        {
            AIFStartAnimation = init;
            break;
        }
        case 25: // PHOENIX/PetPhoenix/Stop
        {
            AIFStop = init;
            break;
        }
        case 16: // PHOENIX/PetPhoenix/Jump
        {
            AIFJump = init;
            break;
        }
        case 29: // PHOENIX/PetPhoenix/Wait
        {
            AIFWait = init;
            break;
        }
        case 12: // PHOENIX/PetPhoenix/Fly
        {
            AIFFly = init;
            break;
        }
        case 4: // PHOENIX/PetPhoenix/AttackWizard
        {
            AIFAttackWizard = init;
            break;
        }
        default:
            return false;
        }
        return true;
    }

    /** @sa Tree.SetTickForward.
     * @returns true if the id is valid
     * @sa TickForward
     */
    public override bool SetTickForward( int id, TickForward tick )
    {
        // Same id-to-slot mapping as SetInitForward, filling the ATF slots; a null tick forward
        // sends ticks for that action back to the agent's own Tick.
        switch (id)
        {
        case 23: // PHOENIX/PetPhoenix/StartAnimation
        {
            ATFStartAnimation = tick;
            break;
        }
        case 25: // PHOENIX/PetPhoenix/Stop
        {
            ATFStop = tick;
            break;
        }
        case 16: // PHOENIX/PetPhoenix/Jump
        {
            ATFJump = tick;
            break;
        }
        case 29: // PHOENIX/PetPhoenix/Wait
        {
            ATFWait = tick;
            break;
        }
        case 12: // PHOENIX/PetPhoenix/Fly
        {
            ATFFly = tick;
            break;
        }
        case 4: // PHOENIX/PetPhoenix/AttackWizard
        {
            ATFAttackWizard = tick;
            break;
        }
        default:
            return false;
        }
        return true;
    }

    /** @sa Tree.SetResetForward.
     * @returns true if the id is valid
     * @sa ResetForward
     */
    public override bool SetResetForward( int id, ResetForward reset )
    {
        // Same mapping again, filling the ARF slots that ResetAgent calls in place of the agent's
        // Reset.
        switch (id)
        {
        case 23: // PHOENIX/PetPhoenix/StartAnimation
        {
            ARFStartAnimation = reset;
            break;
        }
        case 25: // PHOENIX/PetPhoenix/Stop
        {
            ARFStop = reset;
            break;
        }
        case 16: // PHOENIX/PetPhoenix/Jump
        {
            ARFJump = reset;
            break;
        }
        case 29: // PHOENIX/PetPhoenix/Wait
        {
            ARFWait = reset;
            break;
        }
        case 12: // PHOENIX/PetPhoenix/Fly
        {
            ARFFly = reset;
            break;
        }
        case 4: // PHOENIX/PetPhoenix/AttackWizard
        {
            ARFAttackWizard = reset;
            break;
        }
        default:
            return false;
        }
        return true;
    }

    /** @sa Tree.ReflectForwards */
    public override void ReflectForwards( object target )
    {
        // Each call pairs an action id with a name, and the base class binds matching
        // ComponentForward members of the target to that id; a null target binds nothing.
        if (target != null)
        {
            base.ReflectForwards( target, 25, "StopAction" );
            base.ReflectForwards( target, 23, "StartAnimationAction" );
            base.ReflectForwards( target, 29, "WaitAction" );
            base.ReflectForwards( target, 4, "AttackWizardAction" );
            base.ReflectForwards( target, 16, "JumpAction" );
            base.ReflectForwards( target, 12, "FlyAction" );
        }
    }

    /** @sa Tree.ResetForwards. */
    public override void ResetForwards( object target )
    {
        // All eighteen delegate slots, three per action, are passed to Resources.ClearDelegate
        // with the same target.
        Resources.ClearDelegate<TickForward>( ref AIFStop, target );
        Resources.ClearDelegate<TickForward>( ref ATFStop, target );
        Resources.ClearDelegate<ResetForward>( ref ARFStop, target );
        Resources.ClearDelegate<TickForward>( ref AIFStartAnimation, target );
        Resources.ClearDelegate<TickForward>( ref ATFStartAnimation, target );
        Resources.ClearDelegate<ResetForward>( ref ARFStartAnimation, target );
        Resources.ClearDelegate<TickForward>( ref AIFWait, target );
        Resources.ClearDelegate<TickForward>( ref ATFWait, target );
        Resources.ClearDelegate<ResetForward>( ref ARFWait, target );
        Resources.ClearDelegate<TickForward>( ref AIFAttackWizard, target );
        Resources.ClearDelegate<TickForward>( ref ATFAttackWizard, target );
        Resources.ClearDelegate<ResetForward>( ref ARFAttackWizard, target );
        Resources.ClearDelegate<TickForward>( ref AIFJump, target );
        Resources.ClearDelegate<TickForward>( ref ATFJump, target );
        Resources.ClearDelegate<ResetForward>( ref ARFJump, target );
        Resources.ClearDelegate<TickForward>( ref AIFFly, target );
        Resources.ClearDelegate<TickForward>( ref ATFFly, target );
        Resources.ClearDelegate<ResetForward>( ref ARFFly, target );
    }

    /// <summary>
    /// idx0 is the index, 0 to 6, of the sequence child to tick next; it persists between Tick
    /// calls so a Running child resumes where it stopped.
    /// </summary>
    int idx0;
    /// <summary>
    /// Each rstN flag records that component N has been ticked since its last reset, so its Reset
    /// method only calls ResetAgent for actions that actually started.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    bool rst2 = false;
    bool rst3 = false;
    bool rst4 = false;
    bool rst5 = false;
    bool rst6 = false;
    bool rst7 = false;

    private BehaveResult Tick0( Tree sender )
    {
        // Marking the sequencer as ticked lets Reset0 rewind it later; Reset0 returns at once
        // while rst0 is false.
        rst0 = true;
        SetActiveComponent( 0 );
        BehaveResult r = BehaveResult.Success;
        // Index 0 maps to Tick1 and so on up to 6 to Tick7; an index outside that range rewinds
        // the sequence and reports Success without ticking any child.
        switch( idx0 )
        {
        case 0: r = Tick1( sender ); break;
        case 1: r = Tick2( sender ); break;
        case 2: r = Tick3( sender ); break;
        case 3: r = Tick4( sender ); break;
        case 4: r = Tick5( sender ); break;
        case 5: r = Tick6( sender ); break;
        case 6: r = Tick7( sender ); break;
        default:
            Reset0( sender );
            return BehaveResult.Success;
        }
        switch(r)
        {
        case BehaveResult.Success:
            // A child that succeeds advances the index. For example, with idx0 at 2 and Jump
            // succeeding, idx0 becomes 3 and Tick0 recurses at once to tick Fly in the same frame,
            // so several children can finish in one Tick.
            ++idx0;
            // After AttackWizard, the seventh child, succeeds, idx0 reaches 7, the whole sequence
            // is rewound and Success is returned to Tick.
            if (idx0 >= 7)
            {
                Reset0( sender );
                return BehaveResult.Success;
            }
            else switch( idx0 - 1 )
            {
            case 0: return Tick0( sender );
            case 1: return Tick0( sender );
            case 2: return Tick0( sender );
            case 3: return Tick0( sender );
            case 4: return Tick0( sender );
            case 5: return Tick0( sender );
            case 6: return Tick0( sender );
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            // Any failing child ends the sequence: Reset0 rewinds idx0 to 0 and resets every child
            // that was ticked, so the next Tick starts again from Stop.
            Reset0( sender );
            return BehaveResult.Failure;
        default:
            // Running leaves idx0 unchanged, so the next Tick calls the same child again with its
            // init flag now false.
            return BehaveResult.Running;
        }
    }

    private void Reset0( Tree sender )
    {
        if (!rst0)
        {
            return;
        }
        // Children are reset in sequence order; each Reset method skips itself unless its rst flag
        // shows it ran since its last reset.
        idx0 = 0;
        Reset1( sender );
        Reset2( sender );
        Reset3( sender );
        Reset4( sender );
        Reset5( sender );
        Reset6( sender );
        Reset7( sender );
        rst0 = false;
    }

    private BehaveResult Tick1( Tree sender )
    {
        rst1 = true;
        SetActiveComponent( 1 );
        // The action is run through the sender tree rather than this tree, with no string or float
        // parameter.
        BehaveResult r = sender.TickAgent(25, init1, sender, string.Empty, 0f);
        sender.LastTickedAction = 25;
        // While the action is Running, init1 stays false so later ticks skip the init forward; any
        // finished result sets it back to true for the next start.
        init1 = r != BehaveResult.Running;
        switch(r)
        {
        case BehaveResult.Success:
            // A finished action, successful or not, is reset at once so the agent or reset forward
            // can release it before the sequence moves on.
            Reset1( sender );
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset1( sender );
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset1( Tree sender )
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        // The reset uses the same id and parameters as the tick, so a reset forward sees the same
        // ActiveStringParameter and ActiveFloatParameter as the tick forward did.
        sender.ResetAgent(25, sender, string.Empty, 0f);
        rst1 = false;
    }

    private BehaveResult Tick2( Tree sender )
    {
        rst2 = true;
        SetActiveComponent( 2 );
        // Action 23 is started with "jump" as its string parameter, which TickAgent exposes
        // through ActiveStringParameter.
        BehaveResult r = sender.TickAgent(23, init2, sender, "jump", 0f);
        sender.LastTickedAction = 23;
        init2 = r != BehaveResult.Running;
        switch(r)
        {
        case BehaveResult.Success:
            Reset2( sender );
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset2( sender );
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset2( Tree sender )
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        // The "jump" parameter is repeated so the reset matches the call that started this
        // animation.
        sender.ResetAgent(23, sender, "jump", 0f);
        rst2 = false;
    }

    private BehaveResult Tick3( Tree sender )
    {
        rst3 = true;
        SetActiveComponent( 3 );
        // Runs action 16 with no parameters; the pattern of init flag, reset on completion and
        // Running passthrough is the same as in Tick1.
        BehaveResult r = sender.TickAgent(16, init3, sender, string.Empty, 0f);
        sender.LastTickedAction = 16;
        init3 = r != BehaveResult.Running;
        switch(r)
        {
        case BehaveResult.Success:
            Reset3( sender );
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset3( sender );
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset3( Tree sender )
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(16, sender, string.Empty, 0f);
        rst3 = false;
    }

    private BehaveResult Tick4( Tree sender )
    {
        rst4 = true;
        SetActiveComponent( 4 );
        // Runs action 12 with no parameters, following the same pattern as the other leaves.
        BehaveResult r = sender.TickAgent(12, init4, sender, string.Empty, 0f);
        sender.LastTickedAction = 12;
        init4 = r != BehaveResult.Running;
        switch(r)
        {
        case BehaveResult.Success:
            Reset4( sender );
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset4( sender );
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset4( Tree sender )
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(12, sender, string.Empty, 0f);
        rst4 = false;
    }

    private BehaveResult Tick5( Tree sender )
    {
        rst5 = true;
        SetActiveComponent( 5 );
        // The only leaf with a non-zero float parameter; 0.2 is passed through unchanged and is
        // readable through ActiveFloatParameter while action 29 runs.
        BehaveResult r = sender.TickAgent(29, init5, sender, string.Empty, 0.2f);
        sender.LastTickedAction = 29;
        init5 = r != BehaveResult.Running;
        switch(r)
        {
        case BehaveResult.Success:
            Reset5( sender );
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset5( sender );
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset5( Tree sender )
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        // Reset passes the same 0.2 so the reset sees the parameter the wait was started with.
        sender.ResetAgent(29, sender, string.Empty, 0.2f);
        rst5 = false;
    }

    private BehaveResult Tick6( Tree sender )
    {
        rst6 = true;
        SetActiveComponent( 6 );
        // Action 23 runs a second time in the sequence, now with "attack_fly_2"; it has its own
        // init6 and rst6 flags, so its state is separate from Tick2's.
        BehaveResult r = sender.TickAgent(23, init6, sender, "attack_fly_2", 0f);
        sender.LastTickedAction = 23;
        init6 = r != BehaveResult.Running;
        switch(r)
        {
        case BehaveResult.Success:
            Reset6( sender );
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset6( sender );
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset6( Tree sender )
    {
        if (!rst6)
        {
            return;
        }
        init6 = true;
        // ResetAgent switches only on the id, so both animation leaves reach the same
        // StartAnimation reset forward and differ only in the string parameter passed.
        sender.ResetAgent(23, sender, "attack_fly_2", 0f);
        rst6 = false;
    }

    private BehaveResult Tick7( Tree sender )
    {
        rst7 = true;
        SetActiveComponent( 7 );
        // Last child of the sequence: action 4 runs with "OnyxFireballs" as its string parameter,
        // and its success completes the whole tree.
        BehaveResult r = sender.TickAgent(4, init7, sender, "OnyxFireballs", 0f);
        sender.LastTickedAction = 4;
        init7 = r != BehaveResult.Running;
        switch(r)
        {
        case BehaveResult.Success:
            Reset7( sender );
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset7( sender );
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset7( Tree sender )
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        // Called both when the attack finishes and from Reset0; rst7 keeps it from resetting twice
        // in a row when both happen.
        sender.ResetAgent(4, sender, "OnyxFireballs", 0f);
        rst7 = false;
    }

}

/*
 * Runs a fixed behaviour tree, named "NPC/ShipAgressive", on the Behave runtime. Tick enters a
 * root sequence, and each sequence or decorator node is a Tick/Reset method pair with its own
 * progress fields. The leaves are three other tree classes held as subtrees. Decorator and action
 * IDs go through TickAgent and ResetAgent on the sender tree. Those methods call delegates
 * registered with SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and
 * otherwise fall back to the active agent's own Tick or Reset. Agent and data are held only for
 * one pass, and a Reset requested during a pass runs after the pass ends.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Node layout, as component numbers passed to SetActiveComponent. Root sequence 0 runs decorator 1
/// (ID 30, float 12.0) over subtree 2, then decorator 3 (ID 27, float 12.0) over sequence 4.
/// Sequence 4 runs decorator 5 (ID 23, float 0.1) over sequence 12, then decorator 7 (ID 26, float
/// 0.1) over subtree 8. Sequence 12 runs decorator 9 (ID 30, float 4.0) over subtree 10, then
/// decorator 11 (ID 27, float 4.0) over subtree 6. The names tied to these IDs are the strings in
/// ReflectForwards.
/// </summary>
public class BTBehaviourLibraryNPCT45 : Tree
{
    /// <summary>
    /// Holds the float argument of the TickAgent or ResetAgent call in progress, so a forward or
    /// agent can read it through ActiveFloatParameter. TickAgent, and ResetAgent's fallback path,
    /// put it back to 0 on exit.
    /// </summary>
    private float activeFloatParameter;

    /// <summary>
    /// Set only while Tick or Reset of this tree runs and set back to null afterwards, so
    /// ActiveAgent is null between passes.
    /// </summary>
    private IAgent activeAgent;

    /// <summary>
    /// Like activeAgent, this holds the data object only for the length of a Tick or Reset pass.
    /// </summary>
    private System.Object activeData;

    private Tree activeReferenceTree;

    /// <summary>
    /// Stamped from Resources.Time at the start of every Tick, before any node runs, so forwards
    /// called during the pass see the time of the current pass.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// Holds the raw integer of whichever of LastTickedAction or LastTickedDecorator was set most
    /// recently. Action and decorator values share this one slot, so the number alone does not tell
    /// which kind it was.
    /// </summary>
    private Int32 lastTicked;

    /// <summary>
    /// True only between the start and end of Tick. Reset checks it to decide whether to run now or
    /// defer.
    /// </summary>
    private Boolean tickActive;

    /// <summary>
    /// Set by Reset when it is called during a tick. Tick reads it after the node pass and then
    /// runs the deferred reset.
    /// </summary>
    private Boolean resetRequest;

    /// <summary>
    /// Last init flag handed to TickAgent, exposed through TickInit. TickAgent does not clear it on
    /// exit, so it keeps the value of the most recent call.
    /// </summary>
    private Boolean init;

    /// <summary>
    /// Each of the 15 IDs has three delegate slots. Names starting AIF or DIF hold init forwards,
    /// ATF or DTF tick forwards, and ARF or DRF reset forwards. A-prefixed slots belong to IDs
    /// reflected under "...Action" names, D-prefixed to "...Decorator" names. Any slot may be null,
    /// in which case the agent fallback applies.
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

    private TickForward AIFWalkRandomDir;

    private TickForward ATFWalkRandomDir;

    private ResetForward ARFWalkRandomDir;

    private TickForward AIFSeekTarget;

    private TickForward ATFSeekTarget;

    private ResetForward ARFSeekTarget;

    private TickForward AIFEvadeTarget;

    private TickForward ATFEvadeTarget;

    private ResetForward ARFEvadeTarget;

    private TickForward AIFAttackWizard;

    private TickForward ATFAttackWizard;

    private ResetForward ARFAttackWizard;

    private TickForward AIFLookAtTarget;

    private TickForward ATFLookAtTarget;

    private ResetForward ARFLookAtTarget;

    private TickForward AIFAnimateWizard;

    private TickForward ATFAnimateWizard;

    private ResetForward ARFAnimateWizard;

    private TickForward AIFAttack;

    private TickForward ATFAttack;

    private ResetForward ARFAttack;

    /// <summary>
    /// ID 19 has all three slots, but this class's own node methods pass only IDs 30, 27, 23 and 26
    /// to TickAgent. ID 19 and the action IDs are served only when other callers ask for them.
    /// </summary>
    private TickForward DIFDuration;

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

    /// <summary>
    /// Builds the tree, binds it to the agent through base.Init, and optionally binds forwards from
    /// the agent by name. Core.Init runs before base.Init in every path.
    /// </summary>
    internal BTBehaviourLibraryNPCT45(IAgent agent, Boolean reflectAgent)
    {
        // These assignments repeat the field initializers, so a constructed tree always starts
        // with no active component or ID, an empty string parameter, Unknown enum markers, and all
        // init flags true.
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = System.String.Empty;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.init1 = true;
        // Each ref field gets a new subtree instance here, distinct per tree. Progress inside one
        // tree's subtrees is never shared with another instance of this class.
        this.ref2 = new BTBehaviourLibraryNPCT58();
        this.init3 = true;
        this.init5 = true;
        this.ref6 = new BTBehaviourLibraryNPCT47();
        this.init7 = true;
        this.ref8 = new BTBehaviourLibraryNPCT49();
        this.init9 = true;
        this.ref10 = new BTBehaviourLibraryNPCT52();
        this.init11 = true;
        Core.Init();
        base.Init(agent);
        // With reflectAgent true, the agent object is scanned for forwards named as in
        // ReflectForwards. With false, delegates must be supplied later through the Set*Forward
        // methods, or the agent's own Tick and Reset handle every ID.
        if ( reflectAgent )
        {
            this.ReflectForwards(agent);
            return;
        }
    }

    /// <summary>
    /// Reflects forwards from the agent by default, by chaining with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryNPCT45(IAgent agent)
            : this(agent, true)
    {
    }

    /// <summary>
    /// Component number of the node whose Tick method ran last. It is left at that value after a
    /// pass ends, not reset to -1.
    /// </summary>
    private Int32 activeComponent = -1;

    /// <summary>
    /// The ID being dispatched by TickAgent or ResetAgent, and -1 at all other times.
    /// </summary>
    private Int32 activeID = -1;

    private System.String activeStringParameter = System.String.Empty;

    /// <summary>
    /// Context marker that any caller may set through ActiveContext. Reset returns it to Unknown.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /**
     * <summary>This tree is the NPC/ShipAgressive</summary>
    */
    internal BTBehaviourLibraryNPCT45()
    {
        // Unlike the agent constructors, this one skips base.Init and ReflectForwards. All
        // delegate slots stay null until set, so every ID falls through to the agent.
        Core.Init();
    }

    /// <summary>
    /// Reports which enum type the action IDs of this library belong to.
    /// </summary>
    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }

    public override Boolean TickActive
    {
        get
        {
            return this.tickActive;
        }
    }

    /// <summary>
    /// Stores and returns the context as its integer value. Any int is accepted and cast without a
    /// range check.
    /// </summary>
    public override Int32 ActiveContext
    {
        get
        {
            return (Int32)this.activeContext;
        }
        set
        {
            this.activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }

    /// <summary>
    /// Constant value, the same for every instance.
    /// </summary>
    public override Single Frequency
    {
        get
        {
            return 5.0f;
        }
    }

    /// <summary>
    /// -1 unless a TickAgent or ResetAgent call is in progress on this tree.
    /// </summary>
    public override Int32 ActiveID
    {
        get
        {
            return this.activeID;
        }
    }

    public override System.String ActiveStringParameter
    {
        get
        {
            return this.activeStringParameter;
        }
    }

    public override Single ActiveFloatParameter
    {
        get
        {
            return this.activeFloatParameter;
        }
    }

    public override IAgent ActiveAgent
    {
        get
        {
            return this.activeAgent;
        }
    }

    public override System.Object ActiveData
    {
        get
        {
            return this.activeData;
        }
    }

    /// <summary>
    /// Shows the value most recently written through either the LastTickedAction or
    /// LastTickedDecorator setter.
    /// </summary>
    public override Int32 LastTicked
    {
        get
        {
            return this.lastTicked;
        }
    }

    /// <summary>
    /// The setter writes both the typed field and lastTicked. Reading LastTickedAction after a
    /// decorator was set still returns the older action value, while LastTicked shows the
    /// decorator.
    /// </summary>
    public override Int32 LastTickedAction
    {
        get
        {
            return (Int32)this.lastTickedAction;
        }
        set
        {
            this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            this.lastTicked = (Int32)this.lastTickedAction;
        }
    }

    /// <summary>
    /// For example, Tick1 sets sender.LastTickedDecorator = 30. The sender's lastTickedDecorator
    /// and lastTicked then both read 30 until another setter runs.
    /// </summary>
    public override Int32 LastTickedDecorator
    {
        get
        {
            return (Int32)this.lastTickedDecorator;
        }
        set
        {
            this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            this.lastTicked = (Int32)this.lastTickedDecorator;
        }
    }

    public override Single LastTickTime
    {
        get
        {
            return this.lastTickTime;
        }
    }

    /// <summary>
    /// Same string that ToString returns and that the summary comment above names.
    /// </summary>
    public override System.String Name
    {
        get
        {
            return "NPC/ShipAgressive";
        }
    }

    public override System.String ToString()
    {
        return this.Name;
    }

    /// <summary>
    /// After a pass this still names the last node entered, which is useful to see where the tree
    /// stopped when a node returned Running.
    /// </summary>
    public override Int32 ActiveComponent
    {
        get
        {
            return this.activeComponent;
        }
    }

    /// <summary>
    /// Lets a forward tell whether the current TickAgent call is the first one since its node was
    /// last reset.
    /// </summary>
    public override Boolean TickInit
    {
        get
        {
            return this.init;
        }
    }

    /// <summary>
    /// Non-null only when the last node entered was one of the subtree components 2, 6, 8 or 10, as
    /// chosen in SetActiveComponent.
    /// </summary>
    public override Tree ActiveReferenceTree
    {
        get
        {
            return this.activeReferenceTree;
        }
    }

    /// <summary>
    /// Fixed size value reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override Int32 DataSize
    {
        get
        {
            return 448;
        }
    }

    /// <summary>
    /// Debug support is off, and AssetData below returns no bytes.
    /// </summary>
    public override Boolean DebugAvailable
    {
        get
        {
            return false;
        }
    }

    public override Byte[] AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Always reports plugged; the setter discards the value it is given.
    /// </summary>
    public override Boolean Plugged
    {
        get
        {
            return true;
        }
        set
        {
        }
    }

    /// <summary>
    /// Init flag for decorator component 1. It stays true until the decorator is ticked into a
    /// running state, and Reset1 sets it back to true. The same scheme applies to init3, init5,
    /// init7, init9 and init11.
    /// </summary>
    private Boolean init1 = true;

    /// <summary>
    /// Subtree for component 2, ticked only from Tick2 and reset only from Reset2. ref6, ref8 and
    /// ref10 below follow the same pattern for their components.
    /// </summary>
    private BTBehaviourLibraryNPCT58 ref2 = new BTBehaviourLibraryNPCT58();

    private Boolean init3 = true;

    private Boolean init5 = true;

    private BTBehaviourLibraryNPCT47 ref6 = new BTBehaviourLibraryNPCT47();

    private Boolean init7 = true;

    private BTBehaviourLibraryNPCT49 ref8 = new BTBehaviourLibraryNPCT49();

    private Boolean init9 = true;

    private BTBehaviourLibraryNPCT52 ref10 = new BTBehaviourLibraryNPCT52();

    private Boolean init11 = true;

    /// <summary>
    /// Records which node is being ticked and, for the four subtree components, which subtree
    /// object it uses. Sequence and decorator components, including 12, clear activeReferenceTree
    /// to null.
    /// </summary>
    private void SetActiveComponent(Int32 id)
    {
        this.activeComponent = id;

        switch ( id )
        {
            case 6:
                {
                    this.activeReferenceTree = this.ref6;
                    break;
                }
            case 8:
                {
                    this.activeReferenceTree = this.ref8;
                    break;
                }
            case 10:
                {
                    this.activeReferenceTree = this.ref10;
                    break;
                }
            case 2:
                {
                    this.activeReferenceTree = this.ref2;
                    break;
                }
            default:
                {
                    this.activeReferenceTree = null;
                    break;
                }
        }
    }

    /// <summary>
    /// One pass of the whole tree. It holds the agent and data, ticks the root sequence once,
    /// clears them, and then honours any Reset that arrived mid-pass. The root's Success, Failure
    /// or Running becomes the return value.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        // Resources.Time is read once per pass, so every node in the same pass sees the same
        // LastTickTime.
        this.lastTickTime = Behave.Runtime.Resources.Time;
        BehaveResult result = this.Tick0(sender);
        // Cleared before the deferred reset check, so ActiveAgent and ActiveData are null again
        // once Tick returns.
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // A Reset called during Tick0 only set resetRequest. Running it here, after tickActive is
        // false, resets node state without cutting into the node methods still on the stack.
        if ( this.resetRequest )
        {
            this.Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Rewinds every node that has been entered since its last reset, through the Reset0 cascade,
    /// then clears the last-ticked markers and the context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, System.Object data)
    {
        // During a tick, the reset is only recorded. Tick performs it once the current pass
        // finishes.
        if ( this.tickActive )
        {
            this.resetRequest = true;
            return;
        }

        this.resetRequest = false;
        // Node reset methods reach the agent through sender.ActiveAgent. Setting these fields
        // makes that work when sender is this tree, and they are nulled again once Reset0 returns.
        this.activeAgent = agent;
        this.activeData = data;
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        // lastTicked itself is not cleared here, so LastTicked keeps its old number after a reset.
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Runs the action or decorator behind an ID for one step, with string and float arguments
    /// visible through ActiveStringParameter and ActiveFloatParameter. A registered init forward
    /// runs only when init is true, and a Failure from it ends the step. Otherwise a tick forward
    /// decides the result, or the agent's own Tick does when none is registered.
    /// </summary>
    public override BehaveResult TickAgent(Int32 id, Boolean init, Tree sender, System.String stringParameter, Single floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

        switch ( id )
        {
            case 13:
                {
                    // The init forward runs only on the first call after a reset. Its Success or
                    // Running does not end the step: control goes on to the tick forward or agent
                    // in the same call.
                    if ( init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.ATFStop != null )
                    {
                        result = this.ATFStop(sender);
                        break;
                    }

                    // The fallback goes through sender.ActiveAgent, not this.activeAgent, so the
                    // sender must have an agent set while it dispatches.
                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 12:
                {
                    if ( init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.ATFStartAnimation != null )
                    {
                        result = this.ATFStartAnimation(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 16:
                {
                    if ( init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.ATFWait != null )
                    {
                        result = this.ATFWait(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 17:
                {
                    if ( init && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.ATFWalkRandomDir != null )
                    {
                        result = this.ATFWalkRandomDir(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 10:
                {
                    if ( init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.ATFSeekTarget != null )
                    {
                        result = this.ATFSeekTarget(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 7:
                {
                    if ( init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.ATFEvadeTarget != null )
                    {
                        result = this.ATFEvadeTarget(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 4:
                {
                    if ( init && this.AIFAttackWizard != null && this.AIFAttackWizard(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.ATFAttackWizard != null )
                    {
                        result = this.ATFAttackWizard(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 8:
                {
                    if ( init && this.AIFLookAtTarget != null && this.AIFLookAtTarget(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.ATFLookAtTarget != null )
                    {
                        result = this.ATFLookAtTarget(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 2:
                {
                    if ( init && this.AIFAnimateWizard != null && this.AIFAnimateWizard(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.ATFAnimateWizard != null )
                    {
                        result = this.ATFAnimateWizard(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 3:
                {
                    if ( init && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.ATFAttack != null )
                    {
                        result = this.ATFAttack(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            // Decorator IDs use the same three-step dispatch as the actions above: init forward on
            // init, then tick forward, else the agent.
            case 19:
                {
                    if ( init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.DTFDuration != null )
                    {
                        result = this.DTFDuration(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 30:
                {
                    if ( init && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.DTFWhileTargetNotInRange != null )
                    {
                        result = this.DTFWhileTargetNotInRange(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 26:
                {
                    if ( init && this.DIFWhileNotHealth != null && this.DIFWhileNotHealth(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.DTFWhileNotHealth != null )
                    {
                        result = this.DTFWhileNotHealth(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 23:
                {
                    if ( init && this.DIFWhileHealth != null && this.DIFWhileHealth(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.DTFWhileHealth != null )
                    {
                        result = this.DTFWhileHealth(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            case 27:
                {
                    if ( init && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == BehaveResult.Failure )
                    {
                        result = BehaveResult.Failure;
                        break;
                    }

                    if ( this.DTFWhileTargetInRange != null )
                    {
                        result = this.DTFWhileTargetInRange(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }
            // An ID with no case is logged and treated as Failure. A node calling with such an ID
            // then takes its failure branch.
            default:
                {
                    Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = BehaveResult.Failure;
                    break;
                }
        }

        // Parameters are cleared after every dispatch, so they are visible only while the forward
        // or agent for this ID runs.
        this.activeID = -1;
        this.activeStringParameter = System.String.Empty;
        this.activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>
    /// Resets the action or decorator behind an ID. A registered reset forward replaces the agent's
    /// Reset. Unknown IDs, and known IDs without a reset forward, go to sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(Int32 id, Tree sender, System.String stringParameter, Single floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

        switch ( id )
        {
            case 13:
                {
                    // This early return clears only activeID. The string and float parameters keep
                    // the values passed to this call until the next TickAgent or ResetAgent.
                    if ( this.ARFStop != null )
                    {
                        this.ARFStop(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 12:
                {
                    if ( this.ARFStartAnimation != null )
                    {
                        this.ARFStartAnimation(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 16:
                {
                    if ( this.ARFWait != null )
                    {
                        this.ARFWait(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 17:
                {
                    if ( this.ARFWalkRandomDir != null )
                    {
                        this.ARFWalkRandomDir(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 10:
                {
                    if ( this.ARFSeekTarget != null )
                    {
                        this.ARFSeekTarget(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 7:
                {
                    if ( this.ARFEvadeTarget != null )
                    {
                        this.ARFEvadeTarget(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 4:
                {
                    if ( this.ARFAttackWizard != null )
                    {
                        this.ARFAttackWizard(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 8:
                {
                    if ( this.ARFLookAtTarget != null )
                    {
                        this.ARFLookAtTarget(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 2:
                {
                    if ( this.ARFAnimateWizard != null )
                    {
                        this.ARFAnimateWizard(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 3:
                {
                    if ( this.ARFAttack != null )
                    {
                        this.ARFAttack(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 19:
                {
                    if ( this.DRFDuration != null )
                    {
                        this.DRFDuration(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 30:
                {
                    if ( this.DRFWhileTargetNotInRange != null )
                    {
                        this.DRFWhileTargetNotInRange(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 26:
                {
                    if ( this.DRFWhileNotHealth != null )
                    {
                        this.DRFWhileNotHealth(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 23:
                {
                    if ( this.DRFWhileHealth != null )
                    {
                        this.DRFWhileHealth(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
            case 27:
                {
                    if ( this.DRFWhileTargetInRange != null )
                    {
                        this.DRFWhileTargetInRange(sender);
                        this.activeID = -1;

                        return;
                    }

                    break;
                }
        }

        // Unknown IDs also end up here, with no error logged, unlike TickAgent's default case.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = System.String.Empty;
        this.activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Binds the init forward for one ID, or unbinds it when given null. Returns true only for the
    /// 15 IDs this tree knows.
    /// </summary>
    public override Boolean SetInitForward(Int32 id, TickForward init)
    {
        switch ( id )
        {
            case 13:
                {
                    this.AIFStop = init;
                    return true;
                }
            case 12:
                {
                    this.AIFStartAnimation = init;
                    return true;
                }
            case 16:
                {
                    this.AIFWait = init;
                    return true;
                }
            case 17:
                {
                    this.AIFWalkRandomDir = init;
                    return true;
                }
            case 10:
                {
                    this.AIFSeekTarget = init;
                    return true;
                }
            case 7:
                {
                    this.AIFEvadeTarget = init;
                    return true;
                }
            case 4:
                {
                    this.AIFAttackWizard = init;
                    return true;
                }
            case 8:
                {
                    this.AIFLookAtTarget = init;
                    return true;
                }
            case 2:
                {
                    this.AIFAnimateWizard = init;
                    return true;
                }
            case 3:
                {
                    this.AIFAttack = init;
                    return true;
                }
            case 19:
                {
                    this.DIFDuration = init;
                    return true;
                }
            case 30:
                {
                    this.DIFWhileTargetNotInRange = init;
                    return true;
                }
            case 26:
                {
                    this.DIFWhileNotHealth = init;
                    return true;
                }
            case 23:
                {
                    this.DIFWhileHealth = init;
                    return true;
                }
            case 27:
                {
                    this.DIFWhileTargetInRange = init;
                    return true;
                }
        }

        // Any other ID leaves every slot unchanged and reports false.
        return false;
    }

    /// <summary>
    /// Same ID table as SetInitForward, but for the delegate TickAgent calls each step.
    /// </summary>
    public override Boolean SetTickForward(Int32 id, TickForward tick)
    {
        switch ( id )
        {
            case 13:
                {
                    this.ATFStop = tick;
                    return true;
                }
            case 12:
                {
                    this.ATFStartAnimation = tick;
                    return true;
                }
            case 16:
                {
                    this.ATFWait = tick;
                    return true;
                }
            case 17:
                {
                    this.ATFWalkRandomDir = tick;
                    return true;
                }
            case 10:
                {
                    this.ATFSeekTarget = tick;
                    return true;
                }
            case 7:
                {
                    this.ATFEvadeTarget = tick;
                    return true;
                }
            case 4:
                {
                    this.ATFAttackWizard = tick;
                    return true;
                }
            case 8:
                {
                    this.ATFLookAtTarget = tick;
                    return true;
                }
            case 2:
                {
                    this.ATFAnimateWizard = tick;
                    return true;
                }
            case 3:
                {
                    this.ATFAttack = tick;
                    return true;
                }
            case 19:
                {
                    this.DTFDuration = tick;
                    return true;
                }
            case 30:
                {
                    this.DTFWhileTargetNotInRange = tick;
                    return true;
                }
            case 26:
                {
                    this.DTFWhileNotHealth = tick;
                    return true;
                }
            case 23:
                {
                    this.DTFWhileHealth = tick;
                    return true;
                }
            case 27:
                {
                    this.DTFWhileTargetInRange = tick;
                    return true;
                }
        }

        return false;
    }

    /// <summary>
    /// Same ID table again, for the delegate ResetAgent calls in place of the agent's Reset.
    /// </summary>
    public override Boolean SetResetForward(Int32 id, ResetForward reset)
    {
        switch ( id )
        {
            case 13:
                {
                    this.ARFStop = reset;
                    return true;
                }
            case 12:
                {
                    this.ARFStartAnimation = reset;
                    return true;
                }
            case 16:
                {
                    this.ARFWait = reset;
                    return true;
                }
            case 17:
                {
                    this.ARFWalkRandomDir = reset;
                    return true;
                }
            case 10:
                {
                    this.ARFSeekTarget = reset;
                    return true;
                }
            case 7:
                {
                    this.ARFEvadeTarget = reset;
                    return true;
                }
            case 4:
                {
                    this.ARFAttackWizard = reset;
                    return true;
                }
            case 8:
                {
                    this.ARFLookAtTarget = reset;
                    return true;
                }
            case 2:
                {
                    this.ARFAnimateWizard = reset;
                    return true;
                }
            case 3:
                {
                    this.ARFAttack = reset;
                    return true;
                }
            case 19:
                {
                    this.DRFDuration = reset;
                    return true;
                }
            case 30:
                {
                    this.DRFWhileTargetNotInRange = reset;
                    return true;
                }
            case 26:
                {
                    this.DRFWhileNotHealth = reset;
                    return true;
                }
            case 23:
                {
                    this.DRFWhileHealth = reset;
                    return true;
                }
            case 27:
                {
                    this.DRFWhileTargetInRange = reset;
                    return true;
                }
        }

        return false;
    }

    /// <summary>
    /// Pairs each of the 15 IDs with a name string and hands them to the base Tree's
    /// ReflectForwards, which does the binding for that target.
    /// </summary>
    public override void ReflectForwards(System.Object target)
    {
        // A null target binds nothing and leaves existing delegates as they are.
        if ( target != null )
        {
            base.ReflectForwards(target, 13, "StopAction");
            base.ReflectForwards(target, 12, "StartAnimationAction");
            base.ReflectForwards(target, 16, "WaitAction");
            base.ReflectForwards(target, 17, "WalkRandomDirAction");
            base.ReflectForwards(target, 10, "SeekTargetAction");
            base.ReflectForwards(target, 7, "EvadeTargetAction");
            base.ReflectForwards(target, 4, "AttackWizardAction");
            base.ReflectForwards(target, 8, "LookAtTargetAction");
            base.ReflectForwards(target, 2, "AnimateWizardAction");
            base.ReflectForwards(target, 3, "AttackAction");
            base.ReflectForwards(target, 19, "DurationDecorator");
            base.ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 26, "WhileNotHealthDecorator");
            base.ReflectForwards(target, 23, "WhileHealthDecorator");
            base.ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
        }
    }

    /// <summary>
    /// Passes each of the 45 delegate slots by reference to Resources.ClearDelegate together with
    /// target, covering all three slots of every ID.
    /// </summary>
    public override void ResetForwards(System.Object target)
    {
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFAnimateWizard, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFAnimateWizard, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFAnimateWizard, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFWhileTargetInRange, target);
    }

    /// <summary>
    /// Index of the root sequence's current child: 0 for Tick1 and 1 for Tick3. Reset0 rewinds it
    /// to 0.
    /// </summary>
    private Int32 idx0;

    /// <summary>
    /// Marks that the root has been entered since its last reset. The same rst scheme is used by
    /// every node below.
    /// </summary>
    private Boolean rst0;

    /// <summary>
    /// Root sequence. It ticks only the child at idx0 and, on that child's Success, advances the
    /// index but reports Running. So the two children finish on separate Tick calls at the
    /// earliest. A child Failure resets the whole sequence and fails it.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        this.rst0 = true;
        this.SetActiveComponent(0);

        BehaveResult result = BehaveResult.Failure;
        switch ( this.idx0 )
        {
            case 0:
                {
                    result = this.Tick1(sender);
                    break;
                }
            case 1:
                {
                    result = this.Tick3(sender);
                    break;
                }
            // An index past the last child counts as a finished sequence: it resets and reports
            // Success without ticking a child.
            default:
                {
                    this.Reset0(sender);
                    return BehaveResult.Success;
                }
        }

        // Worked trace: idx0=0 and Tick1 succeeds, so idx0 becomes 1 and Running is returned. On
        // the next Tick, Tick3 succeeds, idx0 becomes 2, which is ≥ 2, so Reset0 runs and Success
        // is returned.
        switch ( result )
        {
            case BehaveResult.Success:
                {
                    this.idx0++;
                    if ( this.idx0 >= 2 )
                    {
                        this.Reset0(sender);
                        return BehaveResult.Success;
                    }

                    return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                {
                    this.Reset0(sender);
                    return BehaveResult.Failure;
                }
            default:
                {
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Rewinds the root. Both children are reset regardless of which one was running, because the
    /// rst guards inside them skip children that were never entered.
    /// </summary>
    private void Reset0(Tree sender)
    {
        // The guard makes repeated resets cheap and single. For example, Tick0's Failure branch
        // resets the root, and a later external Reset then returns here at once.
        if ( !this.rst0 )
        {
            return;
        }

        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset3(sender);
        this.rst0 = false;
    }

    private Boolean rst1;

    /// <summary>
    /// Decorator node 1, ID 30 with float 12.0 over subtree 2. A decorator Success ticks the child
    /// and passes its final result up. A decorator Failure is turned into Success for the parent.
    /// While the decorator runs, the child keeps being ticked and restarted.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        // init1 is true on the first visit after a reset, so only that TickAgent call runs ID 30's
        // init forward.
        BehaveResult result = sender.TickAgent(30, this.init1, sender, System.String.Empty, 12.0f);
        // Written on the sender, so the sender's LastTicked becomes 30 after every visit to this
        // node.
        sender.LastTickedDecorator = 30;
        switch ( result )
        {
            case BehaveResult.Success:
                {
                    switch ( this.Tick2(sender) )
                    {
                        case BehaveResult.Success:
                            {
                                this.Reset1(sender);
                                return BehaveResult.Success;
                            }
                        case BehaveResult.Failure:
                            {
                                this.Reset1(sender);
                                return BehaveResult.Failure;
                            }
                        // The child is still running. Clearing init1 means later visits skip the
                        // decorator's init forward until Reset1.
                        default:
                            {
                                this.init1 = false;
                                return BehaveResult.Running;
                            }
                    }
                }
            // A failing decorator lets the parent sequence go on. For example, on first entry ID
            // 30 returns Failure: Reset1 runs, Tick1 reports Success, and Tick0 moves idx0 to 1.
            case BehaveResult.Failure:
                {
                    this.Reset1(sender);
                    return BehaveResult.Success;
                }
            // The decorator reports Running, so the child is still ticked. If the child finishes,
            // only the child is reset so it starts over on the next visit, its result is dropped,
            // and this node stays Running.
            default:
                {
                    switch ( this.Tick2(sender) )
                    {
                        case BehaveResult.Success:
                        case BehaveResult.Failure:
                            {
                                this.Reset2(sender);
                                break;
                            }
                    }

                    this.init1 = false;
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Rewinds decorator 1. It re-arms the init flag, resets ID 30 with the same arguments used
    /// when ticking it, and then resets its child subtree.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if ( !this.rst1 )
        {
            return;
        }

        this.init1 = true;
        // The string and float passed here match the Tick1 call, so a reset forward reading
        // ActiveFloatParameter sees 12.0 as it did during ticking.
        sender.ResetAgent(30, sender, System.String.Empty, 12.0f);
        this.Reset2(sender);
        this.rst1 = false;
    }

    private Boolean rst2;

    /// <summary>
    /// Wraps subtree 2. Success and Failure both reset the subtree before returning, so its next
    /// visit starts from the beginning.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        // The subtree gets the sender's current agent and data and the sender itself. Its own Tick
        // decides the result, and any ID it dispatches can be served through that sender.
        BehaveResult result = this.ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch ( result )
        {
            case BehaveResult.Failure:
                {
                    this.Reset2(sender);
                    return BehaveResult.Failure;
                }
            case BehaveResult.Success:
                {
                    // After this reset rst2 is false. When Tick1 then calls Reset1, the nested
                    // Reset2 returns at once instead of resetting the subtree a second time.
                    this.Reset2(sender);
                    return BehaveResult.Success;
                }
            default:
                {
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets the subtree only if Tick2 ran since the last reset, using the sender's current agent
    /// and data.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if ( !this.rst2 )
        {
            return;
        }

        this.ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst2 = false;
    }

    private Boolean rst3;

    /// <summary>
    /// Decorator node 3, ID 27 with float 12.0 over sequence 4. It has the same branch rules as
    /// Tick1: decorator Failure counts as Success for the root, and decorator Running keeps ticking
    /// and restarting the child.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        // Uses ID 27 with the same 12.0 float that Tick1 passed to ID 30.
        BehaveResult result = sender.TickAgent(27, this.init3, sender, System.String.Empty, 12.0f);
        sender.LastTickedDecorator = 27;
        switch ( result )
        {
            case BehaveResult.Success:
                {
                    switch ( this.Tick4(sender) )
                    {
                        case BehaveResult.Success:
                            {
                                this.Reset3(sender);
                                return BehaveResult.Success;
                            }
                        case BehaveResult.Failure:
                            {
                                this.Reset3(sender);
                                return BehaveResult.Failure;
                            }
                        default:
                            {
                                this.init3 = false;
                                return BehaveResult.Running;
                            }
                    }
                }
            // If ID 27 fails, the root sequence treats this child as done, and the whole root
            // finishes with Success on this pass.
            case BehaveResult.Failure:
                {
                    this.Reset3(sender);
                    return BehaveResult.Success;
                }
            default:
                {
                    switch ( this.Tick4(sender) )
                    {
                        case BehaveResult.Success:
                        case BehaveResult.Failure:
                            {
                                this.Reset4(sender);
                                break;
                            }
                    }

                    this.init3 = false;
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Rewinds decorator 3 and then sequence 4. Inside Reset4, nodes 5, 7 and their descendants are
    /// reset only if they were entered.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if ( !this.rst3 )
        {
            return;
        }

        this.init3 = true;
        sender.ResetAgent(27, sender, System.String.Empty, 12.0f);
        this.Reset4(sender);
        this.rst3 = false;
    }

    /// <summary>
    /// Child index of sequence 4: 0 selects Tick5 and 1 selects Tick7.
    /// </summary>
    private Int32 idx4;

    private Boolean rst4;

    /// <summary>
    /// Sequence of Tick5 then Tick7, with the same stepping as the root. A child Success advances
    /// idx4 and reports Running, and only the second child's Success completes the sequence.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        this.rst4 = true;
        this.SetActiveComponent(4);

        BehaveResult result = BehaveResult.Failure;
        switch ( this.idx4 )
        {
            case 0:
                {
                    result = this.Tick5(sender);
                    break;
                }
            case 1:
                {
                    result = this.Tick7(sender);
                    break;
                }
            default:
                {
                    this.Reset4(sender);
                    return BehaveResult.Success;
                }
        }

        switch ( result )
        {
            case BehaveResult.Success:
                {
                    // For example, with idx4=1, Tick7 succeeds and idx4 becomes 2. Reset4 then
                    // rewinds idx4 to 0 and Success goes up to Tick3.
                    this.idx4++;
                    if ( this.idx4 >= 2 )
                    {
                        this.Reset4(sender);
                        return BehaveResult.Success;
                    }

                    return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                {
                    this.Reset4(sender);
                    return BehaveResult.Failure;
                }
            default:
                {
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Rewinds sequence 4's index and both of its decorator children.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if ( !this.rst4 )
        {
            return;
        }

        this.idx4 = 0;
        this.Reset5(sender);
        this.Reset7(sender);
        this.rst4 = false;
    }

    /// <summary>
    /// Child index of sequence 12: 0 selects Tick9 and 1 selects Tick11.
    /// </summary>
    private Int32 idx12;

    private Boolean rst12;

    /// <summary>
    /// Inner sequence under decorator 5. It steps through Tick9 then Tick11 with the same
    /// Success-then-Running rule as the other sequences.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        this.rst12 = true;
        // Component 12 is not a subtree, so activeReferenceTree becomes null here.
        this.SetActiveComponent(12);

        BehaveResult result = BehaveResult.Failure;
        switch ( this.idx12 )
        {
            case 0:
                {
                    result = this.Tick9(sender);
                    break;
                }
            case 1:
                {
                    result = this.Tick11(sender);
                    break;
                }
            default:
                {
                    this.Reset12(sender);
                    return BehaveResult.Success;
                }
        }

        switch ( result )
        {
            case BehaveResult.Success:
                {
                    this.idx12++;
                    if ( this.idx12 >= 2 )
                    {
                        this.Reset12(sender);
                        return BehaveResult.Success;
                    }

                    return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                {
                    this.Reset12(sender);
                    return BehaveResult.Failure;
                }
            default:
                {
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Rewinds sequence 12's index and its two decorator children.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if ( !this.rst12 )
        {
            return;
        }

        this.idx12 = 0;
        this.Reset9(sender);
        this.Reset11(sender);
        this.rst12 = false;
    }

    private Boolean rst5;

    /// <summary>
    /// Decorator node 5, ID 23 with float 0.1 over sequence 12. A Failure of ID 23 gives Success,
    /// so sequence 4 moves on to Tick7 on its next visit.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        this.rst5 = true;
        this.SetActiveComponent(5);
        // Float 0.1 is passed both here and to ID 26 in Tick7.
        BehaveResult result = sender.TickAgent(23, this.init5, sender, System.String.Empty, 0.1f);
        sender.LastTickedDecorator = 23;
        switch ( result )
        {
            case BehaveResult.Success:
                {
                    switch ( this.Tick12(sender) )
                    {
                        case BehaveResult.Success:
                            {
                                this.Reset5(sender);
                                return BehaveResult.Success;
                            }
                        case BehaveResult.Failure:
                            {
                                this.Reset5(sender);
                                return BehaveResult.Failure;
                            }
                        default:
                            {
                                this.init5 = false;
                                return BehaveResult.Running;
                            }
                    }
                }
            case BehaveResult.Failure:
                {
                    this.Reset5(sender);
                    return BehaveResult.Success;
                }
            default:
                {
                    // While ID 23 runs, sequence 12 is ticked. If it finishes, it is rewound so
                    // that it restarts from Tick9 on the next visit.
                    switch ( this.Tick12(sender) )
                    {
                        case BehaveResult.Success:
                        case BehaveResult.Failure:
                            {
                                this.Reset12(sender);
                                break;
                            }
                    }

                    this.init5 = false;
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Rewinds decorator 5 with the same arguments it was ticked with, then the sequence under it.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if ( !this.rst5 )
        {
            return;
        }

        this.init5 = true;
        sender.ResetAgent(23, sender, System.String.Empty, 0.1f);
        this.Reset12(sender);
        this.rst5 = false;
    }

    private Boolean rst6;

    /// <summary>
    /// Wraps subtree 6, the child of decorator 11. Finished results reset the subtree, and Running
    /// passes through untouched.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        this.rst6 = true;
        this.SetActiveComponent(6);
        BehaveResult result = this.ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch ( result )
        {
            case BehaveResult.Failure:
                {
                    this.Reset6(sender);
                    return BehaveResult.Failure;
                }
            case BehaveResult.Success:
                {
                    this.Reset6(sender);
                    return BehaveResult.Success;
                }
            default:
                {
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets subtree 6 only if Tick6 ran since the last reset.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if ( !this.rst6 )
        {
            return;
        }

        this.ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst6 = false;
    }

    private Boolean rst7;

    /// <summary>
    /// Decorator node 7, ID 26 with float 0.1 over subtree 8. Its branch rules are the same as the
    /// other decorators.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        this.rst7 = true;
        this.SetActiveComponent(7);
        // The sender's LastTicked becomes 26 after this call.
        BehaveResult result = sender.TickAgent(26, this.init7, sender, System.String.Empty, 0.1f);
        sender.LastTickedDecorator = 26;
        switch ( result )
        {
            case BehaveResult.Success:
                {
                    switch ( this.Tick8(sender) )
                    {
                        case BehaveResult.Success:
                            {
                                this.Reset7(sender);
                                return BehaveResult.Success;
                            }
                        case BehaveResult.Failure:
                            {
                                this.Reset7(sender);
                                return BehaveResult.Failure;
                            }
                        default:
                            {
                                this.init7 = false;
                                return BehaveResult.Running;
                            }
                    }
                }
            case BehaveResult.Failure:
                {
                    this.Reset7(sender);
                    return BehaveResult.Success;
                }
            default:
                {
                    switch ( this.Tick8(sender) )
                    {
                        case BehaveResult.Success:
                        case BehaveResult.Failure:
                            {
                                this.Reset8(sender);
                                break;
                            }
                    }

                    this.init7 = false;
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Rewinds decorator 7 and subtree 8.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if ( !this.rst7 )
        {
            return;
        }

        this.init7 = true;
        sender.ResetAgent(26, sender, System.String.Empty, 0.1f);
        this.Reset8(sender);
        this.rst7 = false;
    }

    private Boolean rst8;

    /// <summary>
    /// Wraps subtree 8 and resets it whenever it reports a finished result.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        this.rst8 = true;
        this.SetActiveComponent(8);
        BehaveResult result = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch ( result )
        {
            case BehaveResult.Failure:
                {
                    this.Reset8(sender);
                    return BehaveResult.Failure;
                }
            case BehaveResult.Success:
                {
                    this.Reset8(sender);
                    return BehaveResult.Success;
                }
            default:
                {
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets subtree 8 only if it was ticked since the last reset.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if ( !this.rst8 )
        {
            return;
        }

        this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst8 = false;
    }

    private Boolean rst9;

    /// <summary>
    /// Decorator node 9, ID 30 again, over subtree 10.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        this.rst9 = true;
        this.SetActiveComponent(9);
        // ID 30 is dispatched from two nodes, here with 4.0 and in Tick1 with 12.0. A forward for
        // ID 30 can tell the calls apart only by reading ActiveFloatParameter, and it shares one
        // init flag per node, not per ID.
        BehaveResult result = sender.TickAgent(30, this.init9, sender, System.String.Empty, 4.0f);
        sender.LastTickedDecorator = 30;
        switch ( result )
        {
            case BehaveResult.Success:
                {
                    switch ( this.Tick10(sender) )
                    {
                        case BehaveResult.Success:
                            {
                                this.Reset9(sender);
                                return BehaveResult.Success;
                            }
                        case BehaveResult.Failure:
                            {
                                this.Reset9(sender);
                                return BehaveResult.Failure;
                            }
                        default:
                            {
                                this.init9 = false;
                                return BehaveResult.Running;
                            }
                    }
                }
            case BehaveResult.Failure:
                {
                    this.Reset9(sender);
                    return BehaveResult.Success;
                }
            default:
                {
                    switch ( this.Tick10(sender) )
                    {
                        case BehaveResult.Success:
                        case BehaveResult.Failure:
                            {
                                this.Reset10(sender);
                                break;
                            }
                    }

                    this.init9 = false;
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Rewinds decorator 9, resetting ID 30 with float 4.0, then subtree 10.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if ( !this.rst9 )
        {
            return;
        }

        this.init9 = true;
        sender.ResetAgent(30, sender, System.String.Empty, 4.0f);
        this.Reset10(sender);
        this.rst9 = false;
    }

    private Boolean rst10;

    /// <summary>
    /// Wraps subtree 10, the child of decorator 9.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        this.rst10 = true;
        this.SetActiveComponent(10);
        BehaveResult result = this.ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch ( result )
        {
            case BehaveResult.Failure:
                {
                    this.Reset10(sender);
                    return BehaveResult.Failure;
                }
            case BehaveResult.Success:
                {
                    this.Reset10(sender);
                    return BehaveResult.Success;
                }
            default:
                {
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets subtree 10 only if Tick10 ran since the last reset.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if ( !this.rst10 )
        {
            return;
        }

        this.ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst10 = false;
    }

    private Boolean rst11;

    /// <summary>
    /// Decorator node 11, ID 27 with float 4.0. Its child is subtree 6, not the next component
    /// number, so Tick6 and Reset6 are used here.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        this.rst11 = true;
        this.SetActiveComponent(11);
        BehaveResult result = sender.TickAgent(27, this.init11, sender, System.String.Empty, 4.0f);
        sender.LastTickedDecorator = 27;
        switch ( result )
        {
            case BehaveResult.Success:
                {
                    switch ( this.Tick6(sender) )
                    {
                        case BehaveResult.Success:
                            {
                                this.Reset11(sender);
                                return BehaveResult.Success;
                            }
                        case BehaveResult.Failure:
                            {
                                this.Reset11(sender);
                                return BehaveResult.Failure;
                            }
                        default:
                            {
                                this.init11 = false;
                                return BehaveResult.Running;
                            }
                    }
                }
            case BehaveResult.Failure:
                {
                    this.Reset11(sender);
                    return BehaveResult.Success;
                }
            default:
                {
                    switch ( this.Tick6(sender) )
                    {
                        case BehaveResult.Success:
                        case BehaveResult.Failure:
                            {
                                this.Reset6(sender);
                                break;
                            }
                    }

                    this.init11 = false;
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Rewinds decorator 11, resetting ID 27 with float 4.0, then subtree 6.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if ( !this.rst11 )
        {
            return;
        }

        this.init11 = true;
        sender.ResetAgent(27, sender, System.String.Empty, 4.0f);
        this.Reset6(sender);
        this.rst11 = false;
    }
}

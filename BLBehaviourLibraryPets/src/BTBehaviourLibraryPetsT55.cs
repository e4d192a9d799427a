/*
 * Runs a fixed behaviour tree named ELDRIAR/MobInRange. Tick stores the agent and data, walks
 * components 0 to 12 starting at Tick0, then clears them again. Each component keeps its own child
 * index, init flag and reset flag in fields, so a branch that returns Running resumes at the same
 * child on the next tick. The root sequence runs an IfNotFlying-guarded branch and then an
 * IfFlying-guarded one, each holding a WhileHealth-guarded and a WhileNotHealth-guarded sub-tree.
 * Leaves go through TickAgent and ResetAgent, which call registered forward delegates or else the
 * sender's active agent.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Overrides the Tree members with fixed answers for this one tree. Its constructors are internal,
/// so instances are created only from code in the same assembly.
/// </summary>
public class BTBehaviourLibraryPetsT55 : Tree
{
    /// <summary>
    /// Index of the component most recently entered by a TickN method. It starts at -1 and is not
    /// cleared when a tick ends, so after a tick it holds the last component visited.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Holds the id passed to TickAgent or ResetAgent only while that call runs. Every exit path of
    /// both methods sets it back to -1.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;
    private IAgent activeAgent = null;
    private object activeData = null;
    /// <summary>
    /// Written through the ActiveContext setter as a plain cast, and set back to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private Tree activeReferenceTree = null;
    /// <summary>
    /// The setters for LastTickedAction and LastTickedDecorator each also write lastTicked, so
    /// lastTicked mirrors whichever of the two was assigned most recently.
    /// </summary>
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Stamped from Resources.Time at the start of every Tick call.
    /// </summary>
    private float lastTickTime = 0;
    private int lastTicked = 0;
    /// <summary>
    /// True only between the start and the end of Tick. Reset reads it so that a reset asked for in
    /// the middle of a walk is postponed instead of clearing indexes while they are in use.
    /// </summary>
    private bool tickActive = false; 
    /// <summary>
    /// Set when Reset is called during a tick. Tick checks it after the walk and then runs the
    /// postponed Reset once.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// The init argument of the most recent TickAgent call, exposed through TickInit. It is not
    /// cleared after the call.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// Init flags for decorator components 1, 3, 5, 7, 9 and 11. Each starts true, is passed to
    /// TickAgent as the init argument, turns false once its decorator returns Running, and goes
    /// back to true in the matching ResetN. As a result, a decorator's init forward runs only on
    /// the first tick after a reset.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    /// <summary>
    /// The four sub-tree instances are created once, together with this tree. They are reused
    /// across activations: Tick4, Tick6, Tick10 and Tick12 tick them, and Reset4, Reset6, Reset10
    /// and Reset12 reset them. They are never replaced.
    /// </summary>
    private BTBehaviourLibraryPetsT46 ref4 = new BTBehaviourLibraryPetsT46();
    private bool init5 = true;
    private BTBehaviourLibraryPetsT51 ref6 = new BTBehaviourLibraryPetsT51();
    private bool init7 = true;
    private bool init9 = true;
    private BTBehaviourLibraryPetsT47 ref10 = new BTBehaviourLibraryPetsT47();
    private bool init11 = true;
    private BTBehaviourLibraryPetsT52 ref12 = new BTBehaviourLibraryPetsT52();
    /// <summary>
    /// Forward delegates come in triples for each action: init (AIF), tick (ATF) and reset (ARF). A
    /// null field makes TickAgent or ResetAgent fall back to the sender's active agent. Assigning a
    /// field replaces any delegate stored there before.
    /// </summary>
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFJump = null;
    private TickForward ATFJump = null;
    private ResetForward ARFJump = null;
    private TickForward AIFFly = null;
    private TickForward ATFFly = null;
    private ResetForward ARFFly = null;
    private TickForward AIFDragonSeekTarget = null;
    private TickForward ATFDragonSeekTarget = null;
    private ResetForward ARFDragonSeekTarget = null;
    private TickForward AIFEvadeTarget = null;
    private TickForward ATFEvadeTarget = null;
    private ResetForward ARFEvadeTarget = null;
    private TickForward AIFSeekTarget = null;
    private TickForward ATFSeekTarget = null;
    private ResetForward ARFSeekTarget = null;
    private TickForward AIFStop = null;
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFWait = null;
    private TickForward ATFWait = null;
    private ResetForward ARFWait = null;
    private TickForward AIFAttack = null;
    private TickForward ATFAttack = null;
    private ResetForward ARFAttack = null;
    private TickForward AIFGlow = null;
    private TickForward ATFGlow = null;
    private ResetForward ARFGlow = null;
    private TickForward AIFEnableBreath = null;
    private TickForward ATFEnableBreath = null;
    private ResetForward ARFEnableBreath = null;
    private TickForward AIFAttackWizard = null;
    private TickForward ATFAttackWizard = null;
    private ResetForward ARFAttackWizard = null;
    private TickForward AIFWalkRandomDir = null;
    private TickForward ATFWalkRandomDir = null;
    private ResetForward ARFWalkRandomDir = null;
    private TickForward AIFLanding = null;
    private TickForward ATFLanding = null;
    private ResetForward ARFLanding = null;
    private TickForward AIFStopFlying = null;
    private TickForward ATFStopFlying = null;
    private ResetForward ARFStopFlying = null;
    /// <summary>
    /// Decorator triples follow the same scheme with a D prefix: DIF for init, DTF for tick and DRF
    /// for reset.
    /// </summary>
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;
    private TickForward DIFIfTargetHigh = null;
    private TickForward DTFIfTargetHigh = null;
    private ResetForward DRFIfTargetHigh = null;
    private TickForward DIFIfNotGrounded = null;
    private TickForward DTFIfNotGrounded = null;
    private ResetForward DRFIfNotGrounded = null;
    private TickForward DIFIfGrounded = null;
    private TickForward DTFIfGrounded = null;
    private ResetForward DRFIfGrounded = null;
    private TickForward DIFWhileHealth = null;
    private TickForward DTFWhileHealth = null;
    private ResetForward DRFWhileHealth = null;
    private TickForward DIFWhileNotHealth = null;
    private TickForward DTFWhileNotHealth = null;
    private ResetForward DRFWhileNotHealth = null;
    private TickForward DIFIfNotFlying = null;
    private TickForward DTFIfNotFlying = null;
    private ResetForward DRFIfNotFlying = null;
    private TickForward DIFIfFlying = null;
    private TickForward DTFIfFlying = null;
    private ResetForward DRFIfFlying = null;
    /// <summary>
    /// Position of root sequence 0 within its two children: 0 means Tick1 and 1 means Tick7. Reset0
    /// sets it back to 0.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Reset flags, one per component. TickN sets its flag on entry and ResetN clears it. ResetN
    /// does nothing while its flag is false, so resetting a branch that was never ticked makes no
    /// ResetAgent or sub-tree Reset calls.
    /// </summary>
    private bool rst0 = false;
    private bool rst1 = false;
    /// <summary>
    /// Child position of sequence 2: 0 means Tick3 and 1 means Tick5.
    /// </summary>
    private int idx2 = 0;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    private bool rst7 = false;
    /// <summary>
    /// Child position of sequence 8: 0 means Tick9 and 1 means Tick11.
    /// </summary>
    private int idx8 = 0;
    private bool rst8 = false;
    private bool rst9 = false;
    private bool rst10 = false;
    private bool rst11 = false;
    private bool rst12 = false;

    /// <summary>
    /// Calls Core.Init before anything else. This constructor does not call base.Init, so no agent
    /// is attached by it alone.
    /// </summary>
    internal BTBehaviourLibraryPetsT55() : base()
    {
        Core.Init();
    }

    /// <summary>
    /// Attaches the agent with base.Init first. It then, when asked, passes the same agent to
    /// ReflectForwards so that delegates found on it are linked.
    /// </summary>
    internal BTBehaviourLibraryPetsT55(IAgent agent, bool reflectAgent):this()
    {
        base.Init(agent);
        if (reflectAgent) {
            this.ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Shorthand that always reflects forwards from the given agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT55(IAgent agent):this(agent, true)
    {
    }

    /// <summary>
    /// Type of the library's complementing action description class.
    /// </summary>
    public override Type LibraryActions 
    { 
        // Reports only the ActionType enum. Decorator ids are handled by the same TickAgent
        // switch, but they are not exposed through this property.
        get { return typeof(BLBehaviourLibraryPets.ActionType); }
    }

    /// <summary>
    /// Indicator whether the Tree is currently being ticked.
    /// </summary>
    public override bool TickActive 
    { 
        get { return tickActive; } 
    }

    /// <summary>
    /// ID of the currently active context.
    /// </summary>
    public override int ActiveContext 
    { 
        // The getter and setter are plain casts between int and the ContextType enum. C# performs
        // no range check on such a cast, so any int can be stored.
        get { return (int)activeContext; } 
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } 
    }

    /// <summary>
    /// Tickfrequency in seconds.
    /// </summary>
    public override float Frequency 
    { 
        // Fixed value; this tree never computes it.
        get { return 3f; } 
    }

    /// <summary>
    /// ID of the currently processed sub tree placeholder. Does not apply to all libaries.
    /// </summary>
    public override int ActiveID 
    { 
        // Reads -1 except while TickAgent or ResetAgent is running.
        get { return activeID; } 
    }

    /// <summary>
    /// String parameter of the currently ticked leaf element.
    /// </summary>
    public override string ActiveStringParameter 
    {
        get { return activeStringParameter; }
    }

    /// <summary>
    /// Numeric parameter of the currently active leaf element.
    /// </summary>
    public override float ActiveFloatParameter 
    {
        get { return activeFloatParameter; }
    }

    /// <summary>
    /// Backreference to current agent.
    /// </summary>
    public override IAgent ActiveAgent 
    { 
        // Non-null only inside Tick or Reset, because both set the field before walking the tree
        // and null it afterwards.
        get { return activeAgent; } 
    }

    /// <summary>
    /// Backreference to additional tick data.
    /// </summary>
    public override object ActiveData 
    { 
        // Follows the same lifetime as ActiveAgent: it is set and cleared by Tick and Reset.
        get { return activeData; } 
    }

    /// <summary>
    /// ID of the action that has been actively ticked last.
    /// </summary>
    public override int LastTicked 
    { 
        // Returns the shared int last written by either the LastTickedAction setter or the
        // LastTickedDecorator setter.
        get { return lastTicked; } 
    }

    /// <summary>
    /// ID of the action that has been actively ticked last.
    /// </summary>
    public override int LastTickedAction 
    {
        get { return (int)lastTickedAction; }
        // Writes the enum field and the shared lastTicked, so LastTicked follows this setter
        // whenever it runs after the decorator setter.
        set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; }
    }

    /// <summary>
    /// ID of the decorator that has been actively ticked last.
    /// </summary>
    public override int LastTickedDecorator 
    {
        get { return (int)lastTickedDecorator; }
        // Used by the TickN decorator methods on their sender after each TickAgent call. For
        // example, Tick3 sets it to WhileHealth, so LastTicked then returns that decorator's
        // value.
        set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }

    /// <summary>
    /// Time when the tree was last ticked in seconds since application start.
    /// </summary>
    public override float LastTickTime 
    { 
        get { return lastTickTime; } 
    }

    /// <summary>
    /// Tree name.
    /// </summary>
    public override string Name 
    { 
        // Constant name, also returned by ToString.
        get { return "ELDRIAR/MobInRange"; } 
    }

    public override string ToString() 
    { 
        return this.Name; 
    }

    /// <summary>
    /// Index of the currently ticked component.
    /// </summary>
    public override int ActiveComponent 
    { 
        // Keeps the last index set by SetActiveComponent, including after a tick has ended.
        get { return activeComponent; } 
    }

    /// <summary>
    /// Init flag that will be passed on to the tree environment.
    /// </summary>
    public override bool TickInit 
    { 
        // The init flag from the most recent TickAgent call. Decorator components pass true only
        // on the first tick after their reset.
        get { return init; } 
    }

    /// <summary>
    /// Active reference tree instance.
    /// </summary>
    public override Tree ActiveReferenceTree 
    { 
        // Non-null only after SetActiveComponent has been called with 4, 6, 10 or 12, meaning
        // while one of the sub-tree components is the active one.
        get { return activeReferenceTree; } 
    }

    /// <summary>
    /// Size of the exposed data in bytes.
    /// </summary>
    public override int DataSize
    { 
        // Fixed value; this code does not derive it.
        get { return 1433; } 
    }

    /// <summary>
    /// Debug data is provided.
    /// </summary>
    public override bool DebugAvailable
    { 
        get { return false; } 
    }

    public override byte[] AssetData
    {
        // This tree supplies no asset bytes.
        get { return null; } 
    }

    public override bool Plugged
    { 
        get { return true; } 
        // The setter discards its value, so Plugged always reads true.
        set {} 
    }

    /// <summary>
    /// Records the component index and points activeReferenceTree at the matching sub-tree. For
    /// example, Tick4 calls this with 4 and ref4 becomes active; Tick5 then calls it with 5 and
    /// activeReferenceTree drops back to null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id) {
        case 4:
            activeReferenceTree = ref4;
            break;
        case 6:
            activeReferenceTree = ref6;
            break;
        case 10:
            activeReferenceTree = ref10;
            break;
        case 12:
            activeReferenceTree = ref12;
            break;
        default: 
            activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// Processes the library structure within a given context.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Marks the tick as active before the walk, so any Reset call made during Tick0 only sets
        // resetRequest.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        // Walks the whole structure from the root sequence. The result is Running while some
        // branch is still in progress, and Success or Failure once the root sequence finishes.
        BehaveResult result = Tick0(sender);
        // Clears the per-tick references after the walk. ActiveAgent and ActiveData therefore read
        // null between ticks.
        activeData = null;
        activeAgent = null;
        tickActive = false; 
        // Runs a reset that was postponed during the walk, now that tickActive is false, using the
        // same agent, sender and data as this tick.
        if (resetRequest == true) {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Resets any component that has been initialized during tick process on next tick.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // During a tick, only the request is recorded; Tick performs the reset after Tick0
        // returns. Running Reset0 here would reset indexes that the walk above is still using.
        if (this.tickActive == true) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        // Sets the agent and data for the duration of the reset so that reset steps can use them,
        // then clears them. Reset0 does nothing unless the root has been ticked since the last
        // reset.
        Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        // Clears the last-ticked enums and the context. The shared lastTicked int is left as it
        // is.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one action or decorator leaf identified by id. Each case has the same three steps.
    /// First, on an init tick, a registered init forward that returns Failure ends the call with
    /// Failure. Otherwise a registered tick forward decides the result. If no tick forward is
    /// registered, the sender's active agent is ticked instead.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Success is only a starting value; every case and the default overwrite it.
        BehaveResult result = BehaveResult.Success;
        // These values are readable through ActiveID, ActiveStringParameter and
        // ActiveFloatParameter while a forward delegate or the agent runs below.
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // Action and decorator ids share one switch. The values used here from the two enums must
        // differ, because C# rejects duplicate case labels at compile time.
        switch(id) {
        case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
        {
            // The init forward is consulted only when init is true, and only a Failure from it
            // stops the call. For example, if init is true and AIFStartAnimation returns Running,
            // execution still falls through to ATFStartAnimation in this same call. If init is
            // false, the init forward is skipped entirely.
            if ( ( init ) && ( AIFStartAnimation != null ) && ( AIFStartAnimation(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFStartAnimation != null ) {
                result = ATFStartAnimation(sender); 
            } else {
                // Fallback when no tick forward is linked: the agent held by the sender is ticked
                // directly.
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Jump:
        {
            if ( ( init ) && ( AIFJump != null ) && ( AIFJump(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFJump != null ) {
                result = ATFJump(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Fly:
        {
            if ( ( init ) && ( AIFFly != null ) && ( AIFFly(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFFly != null ) {
                result = ATFFly(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.DragonSeekTarget:
        {
            if ( ( init ) && ( AIFDragonSeekTarget != null ) && ( AIFDragonSeekTarget(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFDragonSeekTarget != null ) {
                result = ATFDragonSeekTarget(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.EvadeTarget:
        {
            if ( ( init ) && ( AIFEvadeTarget != null ) && ( AIFEvadeTarget(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFEvadeTarget != null ) {
                result = ATFEvadeTarget(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
        {
            if ( ( init ) && ( AIFSeekTarget != null ) && ( AIFSeekTarget(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFSeekTarget != null ) {
                result = ATFSeekTarget(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Stop:
        {
            if ( ( init ) && ( AIFStop != null ) && ( AIFStop(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFStop != null ) {
                result = ATFStop(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Wait:
        {
            if ( ( init ) && ( AIFWait != null ) && ( AIFWait(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFWait != null ) {
                result = ATFWait(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Attack:
        {
            if ( ( init ) && ( AIFAttack != null ) && ( AIFAttack(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFAttack != null ) {
                result = ATFAttack(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Glow:
        {
            if ( ( init ) && ( AIFGlow != null ) && ( AIFGlow(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFGlow != null ) {
                result = ATFGlow(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.EnableBreath:
        {
            if ( ( init ) && ( AIFEnableBreath != null ) && ( AIFEnableBreath(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFEnableBreath != null ) {
                result = ATFEnableBreath(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.AttackWizard:
        {
            if ( ( init ) && ( AIFAttackWizard != null ) && ( AIFAttackWizard(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFAttackWizard != null ) {
                result = ATFAttackWizard(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.WalkRandomDir:
        {
            if ( ( init ) && ( AIFWalkRandomDir != null ) && ( AIFWalkRandomDir(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFWalkRandomDir != null ) {
                result = ATFWalkRandomDir(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Landing:
        {
            if ( ( init ) && ( AIFLanding != null ) && ( AIFLanding(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFLanding != null ) {
                result = ATFLanding(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.StopFlying:
        {
            if ( ( init ) && ( AIFStopFlying != null ) && ( AIFStopFlying(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( ATFStopFlying != null ) {
                result = ATFStopFlying(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        // Decorator ids follow the same three steps as actions, using the DIF and DTF fields.
        case (int) BLBehaviourLibraryPets.DecoratorType.Duration:
        {
            if ( ( init ) && ( DIFDuration != null ) && ( DIFDuration(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( DTFDuration != null ) {
                result = DTFDuration(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfTargetHigh:
        {
            if ( ( init ) && ( DIFIfTargetHigh != null ) && ( DIFIfTargetHigh(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( DTFIfTargetHigh != null ) {
                result = DTFIfTargetHigh(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfNotGrounded:
        {
            if ( ( init ) && ( DIFIfNotGrounded != null ) && ( DIFIfNotGrounded(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( DTFIfNotGrounded != null ) {
                result = DTFIfNotGrounded(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded:
        {
            if ( ( init ) && ( DIFIfGrounded != null ) && ( DIFIfGrounded(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( DTFIfGrounded != null ) {
                result = DTFIfGrounded(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.WhileHealth:
        {
            if ( ( init ) && ( DIFWhileHealth != null ) && ( DIFWhileHealth(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( DTFWhileHealth != null ) {
                result = DTFWhileHealth(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth:
        {
            if ( ( init ) && ( DIFWhileNotHealth != null ) && ( DIFWhileNotHealth(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( DTFWhileNotHealth != null ) {
                result = DTFWhileNotHealth(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfNotFlying:
        {
            if ( ( init ) && ( DIFIfNotFlying != null ) && ( DIFIfNotFlying(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( DTFIfNotFlying != null ) {
                result = DTFIfNotFlying(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfFlying:
        {
            if ( ( init ) && ( DIFIfFlying != null ) && ( DIFIfFlying(sender) == BehaveResult.Failure ) ) {
                result = BehaveResult.Failure;
            } else if ( DTFIfFlying != null ) {
                result = DTFIfFlying(sender); 
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        default: 
        {
            // An id not handled above is logged and reported as Failure, so a decorator receiving
            // it behaves as if its condition failed.
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
        }
        break;
        }
        // Clears the per-call values on every path of the switch, including the default one.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Resets one action or decorator leaf. A registered reset forward handles the id and returns
    /// early; otherwise control leaves the switch and the sender's active agent is reset. Unknown
    /// ids also take that fallback path, because the switch has no default case.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch(id) {
        case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
        {
            // When a reset forward exists, it alone handles the reset and the agent's own Reset is
            // not called. Only activeID is cleared on this path before returning.
            if ( ARFStartAnimation != null ) {
                ARFStartAnimation(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Jump:
        {
            if ( ARFJump != null ) {
                ARFJump(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Fly:
        {
            if ( ARFFly != null ) {
                ARFFly(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.DragonSeekTarget:
        {
            if ( ARFDragonSeekTarget != null ) {
                ARFDragonSeekTarget(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.EvadeTarget:
        {
            if ( ARFEvadeTarget != null ) {
                ARFEvadeTarget(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
        {
            if ( ARFSeekTarget != null ) {
                ARFSeekTarget(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Stop:
        {
            if ( ARFStop != null ) {
                ARFStop(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Wait:
        {
            if ( ARFWait != null ) {
                ARFWait(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Attack:
        {
            if ( ARFAttack != null ) {
                ARFAttack(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Glow:
        {
            if ( ARFGlow != null ) {
                ARFGlow(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.EnableBreath:
        {
            if ( ARFEnableBreath != null ) {
                ARFEnableBreath(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.AttackWizard:
        {
            if ( ARFAttackWizard != null ) {
                ARFAttackWizard(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.WalkRandomDir:
        {
            if ( ARFWalkRandomDir != null ) {
                ARFWalkRandomDir(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.Landing:
        {
            if ( ARFLanding != null ) {
                ARFLanding(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.ActionType.StopFlying:
        {
            if ( ARFStopFlying != null ) {
                ARFStopFlying(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        // Decorator resets follow the same path using the DRF fields.
        case (int) BLBehaviourLibraryPets.DecoratorType.Duration:
        {
            if ( DRFDuration != null ) {
                DRFDuration(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfTargetHigh:
        {
            if ( DRFIfTargetHigh != null ) {
                DRFIfTargetHigh(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfNotGrounded:
        {
            if ( DRFIfNotGrounded != null ) {
                DRFIfNotGrounded(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded:
        {
            if ( DRFIfGrounded != null ) {
                DRFIfGrounded(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.WhileHealth:
        {
            if ( DRFWhileHealth != null ) {
                DRFWhileHealth(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth:
        {
            if ( DRFWhileNotHealth != null ) {
                DRFWhileNotHealth(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfNotFlying:
        {
            if ( DRFIfNotFlying != null ) {
                DRFIfNotFlying(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfFlying:
        {
            if ( DRFIfFlying != null ) {
                DRFIfFlying(sender);
                this.activeID = -1; 
                return;
            }
        }
        break;
        }
        // Default: Resets the agent
        sender.ActiveAgent.Reset(sender);
        // Clears the per-call values after the fallback reset.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
    }

    /// <summary>
    /// Assigns the initializing part of an extended context area.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Stores the delegate in the matching AIF or DIF field and returns true. An unknown id
        // returns false and leaves every field unchanged. Passing null clears the field, so
        // TickAgent then skips the init step for that id.
        switch (id) {
        case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:            AIFStartAnimation = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.Jump:                      AIFJump = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.Fly:                       AIFFly = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.DragonSeekTarget:          AIFDragonSeekTarget = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.EvadeTarget:               AIFEvadeTarget = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:                AIFSeekTarget = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.Stop:                      AIFStop = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.Wait:                      AIFWait = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.Attack:                    AIFAttack = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.Glow:                      AIFGlow = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.EnableBreath:              AIFEnableBreath = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.AttackWizard:              AIFAttackWizard = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.WalkRandomDir:             AIFWalkRandomDir = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.Landing:                   AIFLanding = init; break;
        case (int) BLBehaviourLibraryPets.ActionType.StopFlying:                AIFStopFlying = init; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.Duration:               DIFDuration = init; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfTargetHigh:           DIFIfTargetHigh = init; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfNotGrounded:          DIFIfNotGrounded = init; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded:             DIFIfGrounded = init; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.WhileHealth:            DIFWhileHealth = init; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth:         DIFWhileNotHealth = init; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfNotFlying:            DIFIfNotFlying = init; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfFlying:               DIFIfFlying = init; break;
        default: return false;}
        return true;
    }

    /// <summary>
    /// Assigns the main part of an extended context area.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Stores the tick delegate in the matching ATF or DTF field and returns true, or returns
        // false for an unknown id. A null value sends that id back to the agent fallback in
        // TickAgent.
        switch (id) {
        case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:            ATFStartAnimation = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.Jump:                      ATFJump = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.Fly:                       ATFFly = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.DragonSeekTarget:          ATFDragonSeekTarget = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.EvadeTarget:               ATFEvadeTarget = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:                ATFSeekTarget = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.Stop:                      ATFStop = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.Wait:                      ATFWait = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.Attack:                    ATFAttack = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.Glow:                      ATFGlow = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.EnableBreath:              ATFEnableBreath = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.AttackWizard:              ATFAttackWizard = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.WalkRandomDir:             ATFWalkRandomDir = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.Landing:                   ATFLanding = tick; break;
        case (int) BLBehaviourLibraryPets.ActionType.StopFlying:                ATFStopFlying = tick; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.Duration:               DTFDuration = tick; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfTargetHigh:           DTFIfTargetHigh = tick; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfNotGrounded:          DTFIfNotGrounded = tick; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded:             DTFIfGrounded = tick; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.WhileHealth:            DTFWhileHealth = tick; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth:         DTFWhileNotHealth = tick; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfNotFlying:            DTFIfNotFlying = tick; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfFlying:               DTFIfFlying = tick; break;
        default: return false;}
        return true;
    }

    /// <summary>
    /// Assigns the resetting part of an extended context area.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Stores the reset delegate in the matching ARF or DRF field and returns true, or returns
        // false for an unknown id. A null value makes ResetAgent fall back to resetting the
        // sender's active agent.
        switch (id) {
        case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:            ARFStartAnimation = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.Jump:                      ARFJump = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.Fly:                       ARFFly = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.DragonSeekTarget:          ARFDragonSeekTarget = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.EvadeTarget:               ARFEvadeTarget = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:                ARFSeekTarget = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.Stop:                      ARFStop = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.Wait:                      ARFWait = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.Attack:                    ARFAttack = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.Glow:                      ARFGlow = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.EnableBreath:              ARFEnableBreath = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.AttackWizard:              ARFAttackWizard = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.WalkRandomDir:             ARFWalkRandomDir = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.Landing:                   ARFLanding = reset; break;
        case (int) BLBehaviourLibraryPets.ActionType.StopFlying:                ARFStopFlying = reset; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.Duration:               DRFDuration = reset; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfTargetHigh:           DRFIfTargetHigh = reset; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfNotGrounded:          DRFIfNotGrounded = reset; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded:             DRFIfGrounded = reset; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.WhileHealth:            DRFWhileHealth = reset; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth:         DRFWhileNotHealth = reset; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfNotFlying:            DRFIfNotFlying = reset; break;
        case (int) BLBehaviourLibraryPets.DecoratorType.IfFlying:               DRFIfFlying = reset; break;
        default: return false;}
        return true;
    }

    /// <summary>
    /// Reflects all forwards (context area delegates) from target object.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target links nothing and returns at once.
        if (target == null) {
            return;
        }
        // Each id is paired with a member name built from its enum name plus an Action or
        // Decorator suffix. Renaming an enum entry therefore changes the name passed here for that
        // id.
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.StartAnimation,            "StartAnimationAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.Jump,                      "JumpAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.Fly,                       "FlyAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.DragonSeekTarget,          "DragonSeekTargetAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.EvadeTarget,               "EvadeTargetAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.SeekTarget,                "SeekTargetAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.Stop,                      "StopAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.Wait,                      "WaitAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.Attack,                    "AttackAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.Glow,                      "GlowAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.EnableBreath,              "EnableBreathAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.AttackWizard,              "AttackWizardAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.WalkRandomDir,             "WalkRandomDirAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.Landing,                   "LandingAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.StopFlying,                "StopFlyingAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.DecoratorType.Duration,               "DurationDecorator");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.DecoratorType.IfTargetHigh,           "IfTargetHighDecorator");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.DecoratorType.IfNotGrounded,          "IfNotGroundedDecorator");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded,             "IfGroundedDecorator");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.DecoratorType.WhileHealth,            "WhileHealthDecorator");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth,         "WhileNotHealthDecorator");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.DecoratorType.IfNotFlying,            "IfNotFlyingDecorator");
        base.ReflectForwards(target, (int) BLBehaviourLibraryPets.DecoratorType.IfFlying,               "IfFlyingDecorator");
    }

    /// <summary>
    /// Resets Forwards that were linked with a given object
    /// </summary>
    public override void ResetForwards(object target)
    {
        // Each forward field is passed by ref, so Resources.ClearDelegate can replace the stored
        // delegate. All three fields of every action and decorator are handled, with the same
        // target for each.
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFJump, target);
        Resources.ClearDelegate<TickForward>(ref ATFJump, target);
        Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
        Resources.ClearDelegate<TickForward>(ref AIFFly, target);
        Resources.ClearDelegate<TickForward>(ref ATFFly, target);
        Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
        Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Resources.ClearDelegate<TickForward>(ref AIFGlow, target);
        Resources.ClearDelegate<TickForward>(ref ATFGlow, target);
        Resources.ClearDelegate<ResetForward>(ref ARFGlow, target);
        Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
        Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref AIFLanding, target);
        Resources.ClearDelegate<TickForward>(ref ATFLanding, target);
        Resources.ClearDelegate<ResetForward>(ref ARFLanding, target);
        Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
        Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfNotGrounded, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfNotGrounded, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfNotGrounded, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
    }
    /// <summary>
    /// Root sequence over Tick1 and Tick7 that advances by at most one child per tick. For example,
    /// with idx0 at 0, a Success from Tick1 sets idx0 to 1 and returns Running. The next tick then
    /// starts at Tick7, and a Success there makes idx0 reach 2, resets the root and returns
    /// Success.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the root as ticked so that Reset0 does its work.
        rst0 = true;
        SetActiveComponent(0);
        /// Type: Sequence
        BehaveResult result = BehaveResult.Success;
        // idx0 chooses which child to tick this time. Any value other than 0 or 1 resets the root
        // and counts as Success.
        switch (idx0) {
        case 0: result = Tick1(sender); break;
        case 1: result = Tick7(sender); break;
        default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result) {
        // Success moves to the next child, and the whole sequence succeeds once both have
        // succeeded. Running falls through to the Running return below with the index unchanged.
        case BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } break;
        // Any child Failure resets the whole root and fails at once; the remaining child is not
        // tried.
        case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; 
        }
        // Reached when a child is still Running, or when the first child succeeded and the second
        // is still to come.
        return BehaveResult.Running;
    }
    /// <summary>
    /// Returns the root to its first child and resets both branches. Each branch reset does nothing
    /// unless that branch was ticked since its last reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) { return; }
        // Setting idx0 back to 0 makes the next Tick0 start again at Tick1.
        idx0 = 0;
        // Reset children
        Reset1(sender);
        Reset7(sender);
        rst0 = false;
    }
    /// <summary>
    /// IfNotFlying decorator over sequence 2, asked again on every tick while its child runs. Its
    /// Success runs the child and passes on the child's result. Its Failure skips the child and
    /// counts as Success for the root, so the root moves on to Tick7. Any other result still ticks
    /// the child, but always returns Running.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        // This component has no sub-tree, so activeReferenceTree becomes null.
        SetActiveComponent(1);
        /// Type: Decorator
        BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPets.DecoratorType.IfNotFlying, init1, sender, string.Empty, 0);
        // Written to the sender after the decorator call, whatever result came back.
        sender.LastTickedDecorator = (int) BLBehaviourLibraryPets.DecoratorType.IfNotFlying;
        switch (result) {
        case BehaveResult.Success: 
        {
            // The child has finished in either direction: the decorator resets itself and reports
            // the child's result upward.
            switch (Tick2(sender)) {
            case BehaveResult.Success: { Reset1(sender); return BehaveResult.Success; }
            // Reached only if the child is Running. init1 turns false so that later ticks skip the
            // decorator's init forward until Reset1 runs.
            case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
            }; init1 = false; return BehaveResult.Running;
        }
        // A failed condition is turned into Success so that the root sequence can continue with
        // its next child instead of stopping.
        case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Success; }
        // Any other decorator result still ticks the child. If the child finishes, only the child
        // is reset; the decorator stays active and returns Running.
        default:
        {
            // Reset decorated element during init
            switch (Tick2(sender)) { case BehaveResult.Success: Reset2(sender); break; case BehaveResult.Failure: { Reset2(sender); break; }; }; init1 = false; return BehaveResult.Running;
        }
        }
    }
    /// <summary>
    /// Resets the IfNotFlying decorator and then its child. The rst1 guard limits the ResetAgent
    /// call to decorators that were actually ticked.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) { return; }
        // Restoring init1 makes the next activation pass init true again, so the init forward runs
        // once more.
        init1 = true;
        // Uses the same id and parameters as Tick1, so the matching DRF forward or the agent's
        // Reset handles it.
        sender.ResetAgent((int) BLBehaviourLibraryPets.DecoratorType.IfNotFlying, sender, string.Empty, 0);
        // Reset decorated element
        Reset2(sender);
        // Cleared last, after the child reset, so a repeated call does nothing.
        rst1 = false;
    }
    /// <summary>
    /// Sequence over Tick3 and Tick5 with the same stepping as the root: one child per tick,
    /// Success once both have succeeded, and Failure as soon as either fails.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        /// Type: Sequence
        BehaveResult result = BehaveResult.Success;
        // idx2 keeps its value across ticks while sequence 2 is Running and returns to 0 only in
        // Reset2.
        switch (idx2) {
        case 0: result = Tick3(sender); break;
        case 1: result = Tick5(sender); break;
        default: Reset2(sender); return BehaveResult.Success;
        }
        switch (result) {
        // For example, when Tick3 succeeds, idx2 becomes 1 and the sequence returns Running; only
        // a later Success from Tick5 reaches 2 and finishes the sequence.
        case BehaveResult.Success: idx2++; if (idx2 >= 2) { Reset2(sender); return BehaveResult.Success; } break;
        case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure; 
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets sequence 2 and both of its decorators. Those resets do nothing for a decorator that
    /// was not ticked since its last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2) { return; }
        idx2 = 0;
        // Reset children
        Reset3(sender);
        Reset5(sender);
        rst2 = false;
    }
    /// <summary>
    /// WhileHealth decorator, with float parameter 0.2f, over sub-tree component 4. It uses the
    /// same result mapping as Tick1, so a failed condition reports Success to sequence 2.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        /// Type: Decorator
        BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPets.DecoratorType.WhileHealth, init3, sender, string.Empty, 0.2f);
        // Records the decorator on the sender after the call.
        sender.LastTickedDecorator = (int) BLBehaviourLibraryPets.DecoratorType.WhileHealth;
        switch (result) {
        case BehaveResult.Success: 
        {
            switch (Tick4(sender)) {
            // In this path Tick4 has already run Reset4 and cleared rst4, so the Reset4 inside
            // Reset3 does nothing.
            case BehaveResult.Success: { Reset3(sender); return BehaveResult.Success; }
            case BehaveResult.Failure: { Reset3(sender); return BehaveResult.Failure; }
            }; init3 = false; return BehaveResult.Running;
        }
        // A failed condition resets the decorator and lets sequence 2 advance to Tick5.
        case BehaveResult.Failure: { Reset3(sender); return BehaveResult.Success; }
        // Ticks the sub-tree even when the condition returned neither Success nor Failure, and
        // keeps the decorator Running.
        default:
        {
            // Reset decorated element during init
            switch (Tick4(sender)) { case BehaveResult.Success: Reset4(sender); break; case BehaveResult.Failure: { Reset4(sender); break; }; }; init3 = false; return BehaveResult.Running;
        }
        }
    }
    /// <summary>
    /// Resets the decorator with the same 0.2f parameter used when ticking, then the sub-tree under
    /// it.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3) { return; }
        init3 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.DecoratorType.WhileHealth, sender, string.Empty, 0.2f);
        // Reset decorated element
        Reset4(sender);
        rst3 = false;
    }
    /// <summary>
    /// Ticks the reused sub-tree ref4 with the sender's agent and data, passing the sender itself
    /// as that tree's sender.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        // Makes ref4 the active reference tree while it runs.
        SetActiveComponent(4);
        /// Type: Tree
        BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        // Success and Failure from the sub-tree reset it right away; Running leaves it as it is,
        // so the next tick resumes inside it.
        switch (result) {
        case BehaveResult.Success: { Reset4(sender); return BehaveResult.Success; }
        case BehaveResult.Failure: { Reset4(sender); return BehaveResult.Failure; }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref4 only if Tick4 ran since the last reset.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4) { return; }
        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst4 = false;
    }
    /// <summary>
    /// WhileNotHealth decorator, with float parameter 0.2f, over sub-tree component 6. It is the
    /// second child of sequence 2 and is reached only after Tick3 has reported Success.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        /// Type: Decorator
        BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth, init5, sender, string.Empty, 0.2f);
        // Records the decorator on the sender after the call.
        sender.LastTickedDecorator = (int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth;
        switch (result) {
        case BehaveResult.Success: 
        {
            switch (Tick6(sender)) {
            case BehaveResult.Success: { Reset5(sender); return BehaveResult.Success; }
            case BehaveResult.Failure: { Reset5(sender); return BehaveResult.Failure; }
            }; init5 = false; return BehaveResult.Running;
        }
        // A failed condition counts as Success, which completes sequence 2 because this is its
        // last child.
        case BehaveResult.Failure: { Reset5(sender); return BehaveResult.Success; }
        // Ticks the sub-tree for any other decorator result and returns Running; a finished child
        // is reset.
        default:
        {
            // Reset decorated element during init
            switch (Tick6(sender)) { case BehaveResult.Success: Reset6(sender); break; case BehaveResult.Failure: { Reset6(sender); break; }; }; init5 = false; return BehaveResult.Running;
        }
        }
    }
    /// <summary>
    /// Resets the WhileNotHealth decorator with the same parameter used when ticking, then the
    /// sub-tree under it.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5) { return; }
        init5 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth, sender, string.Empty, 0.2f);
        // Reset decorated element
        Reset6(sender);
        rst5 = false;
    }
    /// <summary>
    /// Ticks the reused sub-tree ref6 with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        /// Type: Tree
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        // A finished sub-tree is reset right away; Running keeps its state for the next tick.
        switch (result) {
        case BehaveResult.Success: { Reset6(sender); return BehaveResult.Success; }
        case BehaveResult.Failure: { Reset6(sender); return BehaveResult.Failure; }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref6 only if Tick6 ran since the last reset.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6) { return; }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
    /// <summary>
    /// IfFlying decorator over sequence 8, forming the root's second child, which runs only after
    /// Tick1 has reported Success. As with Tick1, a failed condition skips the branch and counts as
    /// Success, which then finishes the root.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        /// Type: Decorator
        BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPets.DecoratorType.IfFlying, init7, sender, string.Empty, 0);
        // Records the decorator on the sender after the call.
        sender.LastTickedDecorator = (int) BLBehaviourLibraryPets.DecoratorType.IfFlying;
        switch (result) {
        case BehaveResult.Success: 
        {
            switch (Tick8(sender)) {
            case BehaveResult.Success: { Reset7(sender); return BehaveResult.Success; }
            // The decorator resets itself once its child has finished.
            case BehaveResult.Failure: { Reset7(sender); return BehaveResult.Failure; }
            }; init7 = false; return BehaveResult.Running;
        }
        // A failed condition counts as Success.
        case BehaveResult.Failure: { Reset7(sender); return BehaveResult.Success; }
        // Ticks the child for any other result, resets it if it finished, and returns Running.
        default:
        {
            // Reset decorated element during init
            switch (Tick8(sender)) { case BehaveResult.Success: Reset8(sender); break; case BehaveResult.Failure: { Reset8(sender); break; }; }; init7 = false; return BehaveResult.Running;
        }
        }
    }
    /// <summary>
    /// Resets the IfFlying decorator and then sequence 8, restoring init7 so that the next
    /// activation passes init true again.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7) { return; }
        init7 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.DecoratorType.IfFlying, sender, string.Empty, 0);
        // Reset decorated element
        Reset8(sender);
        rst7 = false;
    }
    /// <summary>
    /// Sequence over Tick9 and Tick11, stepping one child per tick in the same way as sequences 0
    /// and 2.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        /// Type: Sequence
        BehaveResult result = BehaveResult.Success;
        // idx8 keeps its value across ticks and returns to 0 only in Reset8.
        switch (idx8) {
        case 0: result = Tick9(sender); break;
        case 1: result = Tick11(sender); break;
        default: Reset8(sender); return BehaveResult.Success;
        }
        switch (result) {
        // The first Success moves idx8 to 1 and returns Running; the second one reaches 2 and
        // finishes the sequence.
        case BehaveResult.Success: idx8++; if (idx8 >= 2) { Reset8(sender); return BehaveResult.Success; } break;
        case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure; 
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets sequence 8 and both of its decorators, subject to their reset flags.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (!rst8) { return; }
        idx8 = 0;
        // Reset children
        Reset9(sender);
        Reset11(sender);
        rst8 = false;
    }
    /// <summary>
    /// WhileHealth decorator, with float parameter 0.2f, over sub-tree component 10, using the same
    /// result mapping as Tick3.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        /// Type: Decorator
        BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPets.DecoratorType.WhileHealth, init9, sender, string.Empty, 0.2f);
        // Records the decorator on the sender after the call.
        sender.LastTickedDecorator = (int) BLBehaviourLibraryPets.DecoratorType.WhileHealth;
        switch (result) {
        case BehaveResult.Success: 
        {
            switch (Tick10(sender)) {
            case BehaveResult.Success: { Reset9(sender); return BehaveResult.Success; }
            case BehaveResult.Failure: { Reset9(sender); return BehaveResult.Failure; }
            }; init9 = false; return BehaveResult.Running;
        }
        // A failed condition lets sequence 8 advance to Tick11.
        case BehaveResult.Failure: { Reset9(sender); return BehaveResult.Success; }
        // Ticks the sub-tree for any other result and returns Running.
        default:
        {
            // Reset decorated element during init
            switch (Tick10(sender)) { case BehaveResult.Success: Reset10(sender); break; case BehaveResult.Failure: { Reset10(sender); break; }; }; init9 = false; return BehaveResult.Running;
        }
        }
    }
    /// <summary>
    /// Resets the decorator with the same 0.2f parameter, then the sub-tree under it.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (!rst9) { return; }
        init9 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.DecoratorType.WhileHealth, sender, string.Empty, 0.2f);
        // Reset decorated element
        Reset10(sender);
        rst9 = false;
    }
    /// <summary>
    /// Ticks the reused sub-tree ref10 with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        /// Type: Tree
        BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        // A finished sub-tree is reset right away; Running keeps it for the next tick.
        switch (result) {
        case BehaveResult.Success: { Reset10(sender); return BehaveResult.Success; }
        case BehaveResult.Failure: { Reset10(sender); return BehaveResult.Failure; }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref10 only if Tick10 ran since the last reset.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if (!rst10) { return; }
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
    /// <summary>
    /// WhileNotHealth decorator, with float parameter 0.2f, over sub-tree component 12, and the
    /// last child of sequence 8.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        /// Type: Decorator
        BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth, init11, sender, string.Empty, 0.2f);
        // Records the decorator on the sender after the call.
        sender.LastTickedDecorator = (int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth;
        switch (result) {
        case BehaveResult.Success: 
        {
            switch (Tick12(sender)) {
            case BehaveResult.Success: { Reset11(sender); return BehaveResult.Success; }
            case BehaveResult.Failure: { Reset11(sender); return BehaveResult.Failure; }
            }; init11 = false; return BehaveResult.Running;
        }
        // A failed condition counts as Success and completes sequence 8.
        case BehaveResult.Failure: { Reset11(sender); return BehaveResult.Success; }
        // Ticks the sub-tree for any other result and returns Running.
        default:
        {
            // Reset decorated element during init
            switch (Tick12(sender)) { case BehaveResult.Success: Reset12(sender); break; case BehaveResult.Failure: { Reset12(sender); break; }; }; init11 = false; return BehaveResult.Running;
        }
        }
    }
    /// <summary>
    /// Resets the decorator with the same parameter, then the sub-tree under it.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if (!rst11) { return; }
        init11 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.DecoratorType.WhileNotHealth, sender, string.Empty, 0.2f);
        // Reset decorated element
        Reset12(sender);
        rst11 = false;
    }
    /// <summary>
    /// Ticks the reused sub-tree ref12 with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        /// Type: Tree
        BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        // A finished sub-tree is reset right away; Running keeps it for the next tick.
        switch (result) {
        case BehaveResult.Success: { Reset12(sender); return BehaveResult.Success; }
        case BehaveResult.Failure: { Reset12(sender); return BehaveResult.Failure; }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref12 only if Tick12 ran since the last reset. Clearing rst12 makes any further call
    /// do nothing.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if (!rst12) { return; }
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }

}

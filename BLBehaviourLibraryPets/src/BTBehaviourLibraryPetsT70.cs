/*
 * Runs a fixed behaviour tree. Its root sequence first runs Stop, then the Death animation when
 * the IfNotFlying check passes, and then, when IfFlying passes, StopFlying followed by a flying
 * death animation. After that it runs DieEffect, NotifyDeath, PetLoseExperience, Wait and Destroy.
 * Tick publishes the agent and data, walks the node methods starting at Tick0, and clears them
 * again. Each node hands its work to sender.TickAgent, which dispatches by node id to forward
 * delegates registered through the Set*Forward methods or ReflectForwards, falling back to the
 * agent's own Tick. Progress between calls lives in the idx, init and rst fields, and Reset
 * unwinds them; a Reset called during a tick waits until that tick ends.
 */
using System;
using System.Runtime;
using Behave.Runtime;

/// <summary>
/// BehaviourLibraryPets core class
/// </summary>
public class BTBehaviourLibraryPetsT70 : Tree
{
    // ------------------------------------------------------------------
    // Variables
    // These properties contain values of parameters defined in sender arguments
    private int activeComponent = -1;
    /// <summary>
    /// Node id of the action or decorator being dispatched by TickAgent or ResetAgent; it reads -1
    /// whenever no dispatch is in progress, because both methods restore it before returning.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String argument of the node being dispatched, for example "Death" from node 3; it is set
    /// back to empty after TickAgent and after the fall-through path of ResetAgent.
    /// </summary>
    private string activeStringParameter = "";
    /// <summary>
    /// Exposed as an int through ActiveContext; a completed Reset puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    /// <summary>
    /// Float argument of the node being dispatched, such as 5 for the Wait node; it is cleared to 0
    /// in the same places as activeStringParameter.
    /// </summary>
    private float activeFloatParameter = 0f;
    /// <summary>
    /// Last action and decorator reported through the LastTickedAction and LastTickedDecorator
    /// setters; both return to Unknown on a completed Reset.
    /// </summary>
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    // Active parameters
    private IAgent activeAgent = null;
    /// <summary>
    /// Agent and data are held only for the span of Tick or Reset and set back to null afterwards,
    /// so ActiveAgent and ActiveData read null outside those calls.
    /// </summary>
    private object activeData = null;
    /// <summary>
    /// Only ever assigned null, because SetActiveComponent has no case for any component id.
    /// </summary>
    private Tree activeReferenceTree = null;

    // Time, ticks and sync
    private float lastTickTime = 0f;
    /// <summary>
    /// Written by both LastTicked setters, so it holds the id of whichever action or decorator was
    /// reported most recently.
    /// </summary>
    private int lastTicked = -1;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset reads it to decide whether to defer its work.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Armed when Reset is called during a tick; Tick then runs the reset once Tick0 has returned.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Copy of the init argument of the latest TickAgent call, exposed through TickInit; unlike
    /// activeID it is not cleared when the dispatch ends.
    /// </summary>
    private bool init = true;

    // Component state variables
    private bool init1 = true;
    /// <summary>
    /// One flag per action or decorator node, numbered like the Tick methods. True means the next
    /// TickAgent call for that node is a first call, which lets TickAgent run the init forward.
    /// Nodes 0 and 5 are sequencers that keep their place in idx fields, so there is no init0 or
    /// init5.
    /// </summary>
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    private bool init12 = true;

    // Forward tick methods
    private TickForward AIFStop = null;
    /// <summary>
    /// Each node id has three delegate slots: an init forward (AIF or DIF) used only on a first
    /// call, a tick forward (ATF or DTF) used on every call, and a reset forward (ARF or DRF). A
    /// marks action slots and D marks decorator slots. A null slot makes TickAgent or ResetAgent
    /// fall back to the agent's own Tick or Reset.
    /// </summary>
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;

    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;

    private TickForward AIFWait = null;
    private TickForward ATFWait = null;
    private ResetForward ARFWait = null;

    private TickForward AIFDieEffect = null;
    private TickForward ATFDieEffect = null;
    private ResetForward ARFDieEffect = null;

    private TickForward AIFNotifyDeath = null;
    private TickForward ATFNotifyDeath = null;
    private ResetForward ARFNotifyDeath = null;

    private TickForward AIFPetLoseExperience = null;
    private TickForward ATFPetLoseExperience = null;
    private ResetForward ARFPetLoseExperience = null;

    private TickForward AIFDestroy = null;
    private TickForward ATFDestroy = null;
    private ResetForward ARFDestroy = null;

    private TickForward AIFStopFlying = null;
    private TickForward ATFStopFlying = null;
    private ResetForward ARFStopFlying = null;

    private TickForward DIFIfNotFlying = null;
    private TickForward DTFIfNotFlying = null;
    private ResetForward DRFIfNotFlying = null;

    private TickForward DIFIfFlying = null;
    private TickForward DTFIfFlying = null;
    private ResetForward DRFIfFlying = null;

    // Behaviour library information
    #region Behaviour library
    #region CORE
    /// <summary>
    /// Constructs a new instance of the core class with provided agent
    /// </summary>
    internal BTBehaviourLibraryPetsT70(IAgent agent, bool reflectAgent)
    {
        // Every per-call field and every node init flag starts from its default before the runtime
        // core and the base tree are initialised with the agent.
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = "";
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.init1 = true;
        this.init2 = true;
        this.init3 = true;
        this.init4 = true;
        this.init6 = true;
        this.init7 = true;
        this.init8 = true;
        this.init9 = true;
        this.init10 = true;
        this.init11 = true;
        this.init12 = true;
        // The runtime core is initialised before base.Init(agent), and forward reflection comes
        // last, once the base tree has its agent.
        Behave.Runtime.Core.Init();

        base.Init(agent);
        if (reflectAgent == true)
        {
            // Binds forward delegates by name from the agent object. When reflectAgent is false
            // the slots stay null until set through SetInitForward, SetTickForward or
            // SetResetForward, and TickAgent uses the agent's Tick instead.
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Constructs a new instance of the core class with provided agent and initiates forward functions to use agent methods
    /// </summary>
    internal BTBehaviourLibraryPetsT70(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Constructs a new instance of the core class
    /// </summary>
    internal BTBehaviourLibraryPetsT70()
    {
        // Only the runtime core is initialised here. base.Init is not called and nothing is
        // reflected, so the field initialisers alone supply the starting state.
        Core.Init();
    }

    /// <summary>
    /// Returns true if attached asset contains nodes (debug purposes)
    /// </summary>
    public override bool DebugAvailable
    {
        // Always false, and AssetData is always null, so this tree carries no serialized node
        // data.
        get { return false; }
    }

    /// <summary>
    /// Array of serialized asset data per behaviour type identifyer
    /// </summary>
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Defines ability to launch behaviour
    /// </summary>
    public override bool Plugged
    {
        // Always reports true, and the setter discards its value, so Plugged cannot be switched
        // off.
        get { return true; }
        set { }
    }
    #endregion
    #region PUBLIC
    /// <summary>
    /// Type of library actions contained within agent
    /// </summary>
    public override Type LibraryActions
    {
        get
        {
            // Only the action enum is reported, although decorator ids are dispatched through the
            // same TickAgent switch.
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }

    /// <summary>
    /// Tests whether tree execution is active
    /// </summary>
    public override bool TickActive
    {
        get { return tickActive; }
    }

    /// <summary>
    /// Active context of behaviour
    /// </summary>
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        // The int is cast straight to ContextType without a range check, so any value is stored as
        // given.
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }

    /// <summary>
    /// Frequency associated with behaviour branches of decorator nodes
    /// </summary>
    public override float Frequency
    {
        get { return 3; }
    }

    /// <summary>
    /// Active agent ID parameter for tick operation
    /// </summary>
    public override int ActiveID
    {
        get { return activeID; }
    }

    /// <summary>
    /// Active agent String parameter for tick operation
    /// </summary>
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }

    /// <summary>
    /// Active agent float parameter for tick operation
    /// </summary>
    public override float ActiveFloatParameter
    {
        get { return this.activeFloatParameter; }
    }

    /// <summary>
    /// Active agent reference for tick operation
    /// </summary>
    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    /// <summary>
    /// Active GameData object reference for tick operation
    /// </summary>
    public override object ActiveData
    {
        get { return activeData; }
    }

    /// <summary>
    /// Id of last action or decorator node
    /// </summary>
    public override int LastTicked
    {
        get { return lastTicked; }
    }

    /// <summary>
    /// Reference to last tick action performed
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            // Setting an action also overwrites lastTicked. The node Tick methods call this setter
            // right after each dispatch.
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Reference to last tick decorator performed
    /// </summary>
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            // Shares lastTicked with the action setter, so LastTicked follows whichever of the two
            // setters ran last.
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// Time of last activity
    /// </summary>
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    /// <summary>
    /// Name of behaviour type
    /// </summary>
    public override string Name
    {
        // ToString returns this same string.
        get { return "FLYING/DragonDeath"; }
    }

    /// <summary>
    /// Provides internal name definition for key and debug information in node editor
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Id of active asset component (behaviour tree subset)
    /// </summary>
    public override int ActiveComponent
    {
        get { return this.activeComponent; }
    }

    /// <summary>
    /// Gets a value indicating if tree is init stage
    /// </summary>
    public override bool TickInit
    {
        get { return this.init; }
    }

    /// <summary>
    /// Reference to currently evaluated behaviour subtree
    /// </summary>
    public override Tree ActiveReferenceTree
    {
        get { return this.activeReferenceTree; }
    }

    /// <summary>
    /// Size of behaviour data (bytes)
    /// </summary>
    public override int DataSize
    {
        get
        {
            return 93;
        }
    }

    /// <summary>
    /// Performs tree evaluation
    /// </summary>
    /// <param name="agent">Agent who is responsible for back resources</param>
    /// <param name="sender">Calling actor behaviour tree</param>
    /// <param name="data">General purpose data reference already casted to valid type</param>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // The agent, data and time are published before Tick0 runs, so forward delegates and agent
        // methods can read them through ActiveAgent, ActiveData and LastTickTime while the tree
        // runs.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Sampled once per Tick, so LastTickTime is the start of the latest tick; Reset does not
        // update it.
        lastTickTime = Resources.Time;

        // Advances the root sequence by at least one child; the comments in Tick0 describe how far
        // a single call goes.
        var result = Tick0(sender);

        activeData = null;
        activeAgent = null;
        // Must be false before the deferred Reset below; otherwise Reset would re-arm resetRequest
        // and return without resetting.
        tickActive = false;

        // Call reset if it has been requested during execution
        if (resetRequest == true)
        {
            // The deferred reset uses this tick's agent, sender and data and runs after the result
            // is computed. The caller therefore still gets this tick's result while the tree state
            // is already back at its start.
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Performs tree reset
    /// </summary>
    /// <param name="agent">Agent who is responsible for back resources</param>
    /// <param name="sender">Calling actor behaviour tree</param>
    /// <param name="data">General purpose data reference already casted to valid type</param>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Reset cannot be called during tick process, arm flag and process on finish
        if (tickActive == true)
        {
            // The request is only armed here and the call returns at once; Tick performs the reset
            // after Tick0 finishes. A Reset from a forward delegate during a tick therefore takes
            // effect only when the tick ends.
            resetRequest = true;
            return;
        }

        // Reset0 does nothing if the root has not been ticked since its last reset, but the
        // last-ticked values and the context below are cleared either way.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;

        Reset0(sender);

        activeData = null;
        activeAgent = null;
        // lastTicked itself keeps its value; only the two typed fields and the context return to
        // Unknown.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    #endregion
    #region INTERNAL
    /// <summary>
    /// Set active component
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        // Every id falls to the default case, so the active reference tree is cleared each time a
        // node is entered.
        switch (id)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Tick agent method for sender tree
    /// </summary>
    /// <param name="id">Defines ID of node invoking action</param>
    /// <param name="init">Informs about init set of tick (first after previous finish)</param>
    /// <param name="sender">Reference to entity using tree tick</param>
    /// <param name="stringParameter">String parameter associated with node</param>
    /// <param name="floatParameter">Real parameter associated with node</param>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Placeholder only: every case, including the default, assigns the real result.
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        // init is stored for TickInit and is not cleared at the end, whereas id and parameters
        // are.
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

        // Decorator ids are cast into the action enum so one switch serves both kinds. The
        // language rejects duplicate case labels, so this compiles only while no decorator value
        // equals an action value.
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            case BLBehaviourLibraryPets.ActionType.Stop:
                // In each case, a first call runs the registered init forward, and a Failure from
                // it ends the call as Failure without the tick forward. Any other init result
                // falls through in the same call to the tick forward, whose result is returned;
                // with no tick forward the sender's agent ticks itself. Example: init true,
                // AIFStop returns Success and ATFStop returns Running, so the result is Running,
                // and later calls with init false run only ATFStop.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFStop != null)
                    result = ATFStop(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPets.ActionType.StartAnimation:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPets.ActionType.Wait:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFWait != null)
                    result = ATFWait(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPets.ActionType.DieEffect:
                if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFDieEffect != null)
                    result = ATFDieEffect(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPets.ActionType.NotifyDeath:
                if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFNotifyDeath != null)
                    result = ATFNotifyDeath(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPets.ActionType.PetLoseExperience:
                if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFPetLoseExperience != null)
                    result = ATFPetLoseExperience(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPets.ActionType.Destroy:
                if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFDestroy != null)
                    result = ATFDestroy(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPets.ActionType.StopFlying:
                if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFStopFlying != null)
                    result = ATFStopFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfNotFlying:
                if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFIfNotFlying != null)
                    result = DTFIfNotFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfFlying:
                if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFIfFlying != null)
                    result = DTFIfFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            default:
                // An id that matches no action or decorator is logged and fails.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // Cleared after dispatch so ActiveID reads -1 between calls.
        this.activeID = -1;
        this.activeStringParameter = "";
        this.activeFloatParameter = 0f;

        return result;
    }

    /// <summary>
    /// Reset agent method for sender tree
    /// </summary>
    /// <param name="id">Defines ID of node invoking action</param>
    /// <param name="sender">Reference to entity using tree tick</param>
    /// <param name="stringParameter">String parameter associated with node</param>
    /// <param name="floatParameter">Real parameter associated with node</param>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // Each case calls the registered reset forward and returns early. On that path only
        // activeID is restored; the string and float parameters keep the values given until the
        // next dispatch overwrites them.
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            case BLBehaviourLibraryPets.ActionType.Stop:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPets.ActionType.StartAnimation:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPets.ActionType.Wait:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPets.ActionType.DieEffect:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPets.ActionType.NotifyDeath:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPets.ActionType.PetLoseExperience:
                if (ARFPetLoseExperience != null)
                {
                    ARFPetLoseExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPets.ActionType.Destroy:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPets.ActionType.StopFlying:
                if (ARFStopFlying != null)
                {
                    ARFStopFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfNotFlying:
                if (DRFIfNotFlying != null)
                {
                    DRFIfNotFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfFlying:
                if (DRFIfFlying != null)
                {
                    DRFIfFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
        }

        // Fallback for any id without a reset forward, including ids the switch does not list;
        // unlike TickAgent, no error is logged here.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = "";
        this.activeFloatParameter = 0f;
    }

    /// <summary>
    /// Set forward method for initialization step evaluation
    /// </summary>
    /// <param name="id">Defines ID of node whose forward method to override</param>
    /// <param name="init">Forward method</param>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Stores the delegate in the init slot of the matching node and returns true; an unknown
        // id stores nothing and returns false. Passing null empties the slot, and TickAgent then
        // skips the init step for that node.
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            case BLBehaviourLibraryPets.ActionType.Stop:
                AIFStop = init;
                break;
            case BLBehaviourLibraryPets.ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;
            case BLBehaviourLibraryPets.ActionType.Wait:
                AIFWait = init;
                break;
            case BLBehaviourLibraryPets.ActionType.DieEffect:
                AIFDieEffect = init;
                break;
            case BLBehaviourLibraryPets.ActionType.NotifyDeath:
                AIFNotifyDeath = init;
                break;
            case BLBehaviourLibraryPets.ActionType.PetLoseExperience:
                AIFPetLoseExperience = init;
                break;
            case BLBehaviourLibraryPets.ActionType.Destroy:
                AIFDestroy = init;
                break;
            case BLBehaviourLibraryPets.ActionType.StopFlying:
                AIFStopFlying = init;
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfNotFlying:
                DIFIfNotFlying = init;
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfFlying:
                DIFIfFlying = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Set forward method for tick evaluation (used if node tick forward method is null)
    /// </summary>
    /// <param name="id">Defines ID of node whose forward method to override</param>
    /// <param name="tick">Forward method</param>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Same id mapping as SetInitForward, for the slot used on every call; a null delegate
        // makes TickAgent fall back to the agent's Tick.
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            case BLBehaviourLibraryPets.ActionType.Stop:
                ATFStop = tick;
                break;
            case BLBehaviourLibraryPets.ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;
            case BLBehaviourLibraryPets.ActionType.Wait:
                ATFWait = tick;
                break;
            case BLBehaviourLibraryPets.ActionType.DieEffect:
                ATFDieEffect = tick;
                break;
            case BLBehaviourLibraryPets.ActionType.NotifyDeath:
                ATFNotifyDeath = tick;
                break;
            case BLBehaviourLibraryPets.ActionType.PetLoseExperience:
                ATFPetLoseExperience = tick;
                break;
            case BLBehaviourLibraryPets.ActionType.Destroy:
                ATFDestroy = tick;
                break;
            case BLBehaviourLibraryPets.ActionType.StopFlying:
                ATFStopFlying = tick;
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfNotFlying:
                DTFIfNotFlying = tick;
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfFlying:
                DTFIfFlying = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Set reset forward used to reverse action
    /// </summary>
    /// <param name="id">Defines ID of node whose tree evaluation is reversed</param>
    /// <param name="reset">Reset forward method</param>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Same id mapping for the reset slots; a null delegate makes ResetAgent fall back to the
        // agent's Reset.
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            case BLBehaviourLibraryPets.ActionType.Stop:
                ARFStop = reset;
                break;
            case BLBehaviourLibraryPets.ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;
            case BLBehaviourLibraryPets.ActionType.Wait:
                ARFWait = reset;
                break;
            case BLBehaviourLibraryPets.ActionType.DieEffect:
                ARFDieEffect = reset;
                break;
            case BLBehaviourLibraryPets.ActionType.NotifyDeath:
                ARFNotifyDeath = reset;
                break;
            case BLBehaviourLibraryPets.ActionType.PetLoseExperience:
                ARFPetLoseExperience = reset;
                break;
            case BLBehaviourLibraryPets.ActionType.Destroy:
                ARFDestroy = reset;
                break;
            case BLBehaviourLibraryPets.ActionType.StopFlying:
                ARFStopFlying = reset;
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfNotFlying:
                DRFIfNotFlying = reset;
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfFlying:
                DRFIfFlying = reset;
                break;
            default:
                return false;
        }
        return true;
    }


    /// <summary>
    /// Reflects forward methods from target object
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing. Each call pairs a node id with the method name expected on
        // the target; action names end in Action and decorator names end in Decorator.
        if (target != null)
        {
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Wait, "WaitAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.DieEffect, "DieEffectAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.NotifyDeath, "NotifyDeathAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.PetLoseExperience, "PetLoseExperienceAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Destroy, "DestroyAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StopFlying, "StopFlyingAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.IfNotFlying, "IfNotFlyingDecorator");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.IfFlying, "IfFlyingDecorator");
        }
    }

    /// <summary>
    /// Resets forward delegates by removing all connections with the target object
    /// </summary>
    public override void ResetForwards(object target)
    {
        // Each of the thirty slots, three for each of the ten node ids, is passed by reference so
        // ClearDelegate can replace the field itself.
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
        Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref AIFPetLoseExperience, target);
        Resources.ClearDelegate<TickForward>(ref ATFPetLoseExperience, target);
        Resources.ClearDelegate<ResetForward>(ref ARFPetLoseExperience, target);
        Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
        Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
    }
    #endregion
    #endregion

    // Decorator & action implementations
    #region Behaviour library implementation

    private int idx0 = 0;
    /// <summary>
    /// idx0 is the index of the next root child to tick, 0 to 7. rst0 records that the root has
    /// been entered since its last reset, so Reset0 knows there is state to undo.
    /// </summary>
    private bool rst0 = false;
    // Sequencer: Root
    private BehaveResult Tick0(Tree sender)
    {
        // Set before any child runs, so every exit path, a failing child included, leaves Reset0
        // able to act.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        // Child order is Stop, IfNotFlying around the Death animation, IfFlying around the flying
        // sequence, DieEffect, NotifyDeath, PetLoseExperience, Wait and Destroy. An index past 7
        // resets the root and reports Success without ticking anything.
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick2(sender);
                break;
            case 2:
                result = Tick4(sender);
                break;
            case 3:
                result = Tick8(sender);
                break;
            case 4:
                result = Tick9(sender);
                break;
            case 5:
                result = Tick10(sender);
                break;
            case 6:
                result = Tick11(sender);
                break;
            case 7:
                result = Tick12(sender);
                break;
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx0++;
                // When Destroy at index 7 succeeds, idx0 reaches 8; the root resets and reports
                // Success, so a further Tick starts over at Stop.
                if (idx0 >= 8)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                // Only after child 0 or 1 succeeds does the root go straight on to the next child
                // in the same call; after any later child it returns Running and waits for the
                // next Tick. Example: on a first Tick, Stop succeeds and the IfNotFlying check
                // fails, so idx0 goes from 0 to 1 to 2 and IfFlying is entered in the same call. A
                // Success there sets idx0 to 3 and returns Running, so DieEffect runs on the next
                // call.
                if (idx0 - 1 == 0 || idx0 - 1 == 1)
                    return Tick0(sender);
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // A failing child resets the whole sequence, so the next Tick starts again at
                // Stop.
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                // Running leaves idx0 unchanged, so the same child is ticked again on the next
                // call.
                return BehaveResult.Running;
        }
    }
    private void Reset0(Tree sender)
    {
        // Skipped when the root has not been ticked since its last reset, which keeps a repeated
        // reset, such as the deferred one in Tick, from doing the work twice.
        if (rst0 == false)
            return;
        idx0 = 0;
        // All eight children are reset in child order; each child's own rst flag makes its reset a
        // no-op if it was never ticked or is already reset.
        Reset1(sender);
        Reset2(sender);
        Reset4(sender);
        Reset8(sender);
        Reset9(sender);
        Reset10(sender);
        Reset11(sender);
        Reset12(sender);
        rst0 = false;
    }

    // Action: StopAction
    private BehaveResult Tick1(Tree sender)
    {
        // Pattern shared by every action node. It marks the node dirty, publishes its component
        // id, and dispatches its action id with its init flag and fixed arguments, then reports
        // the action as last ticked. Any finish resets the node and passes the result up; Running
        // is passed up unchanged.
        rst1 = true;
        SetActiveComponent(1);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init1, sender, "", 0f);
        sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.Stop);
        // init stays false only while the action runs, so the next call continues it. Example:
        // Running sets init1 to false; a later Success sets it back to true, and Reset1 sets it
        // true again, so the next entry is a first call.
        init1 = (result != BehaveResult.Running);
        switch (result)
        {
            case BehaveResult.Success:
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    private bool rst1 = false;
    /// <summary>
    /// Restores the init flag and lets the agent undo the action through ResetAgent, using the same
    /// arguments as the tick.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (rst1 == false)
            return;
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, "", 0f);
        rst1 = false;
    }

    // Decorator: IfNotFlyingDecorator
    private BehaveResult Tick2(Tree sender)
    {
        // The decorator's own check is dispatched first, and its result decides whether and how
        // the Death animation node runs in this call.
        rst2 = true;
        SetActiveComponent(2);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.IfNotFlying, init2, sender, "", 0f);
        sender.LastTickedDecorator = (int)(BLBehaviourLibraryPets.DecoratorType.IfNotFlying);
        switch (result)
        {
            // On Success the child runs in the same call, and the child's finish ends the
            // decorator with the child's result. A running child keeps the decorator Running with
            // init2 false, so the next check is not a first call.
            case BehaveResult.Success:
                switch (Tick3(sender))
                {
                    case BehaveResult.Success:
                        Reset2(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset2(sender);
                        return BehaveResult.Failure;
                    default:
                        init2 = false;
                        return BehaveResult.Running;
                }
            // A failed check does not fail the sequence: the node resets and reports Success, so
            // the root moves on and the Death animation is skipped.
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Success;
            // While the check itself is Running the child is still ticked. If the child finishes
            // in this call it is only reset, not reported, and the decorator keeps returning
            // Running until the check settles.
            default:
                switch (Tick3(sender))
                {
                    case BehaveResult.Success:
                        Reset3(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset3(sender);
                        break;
                }
                init2 = false;
                return BehaveResult.Running;
        }
    }
    private bool rst2 = false;
    /// <summary>
    /// Resets the decorator through ResetAgent and then its child, so an unfinished Death animation
    /// is reset together with its decorator.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (rst2 == false)
            return;
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.IfNotFlying, sender, "", 0f);
        Reset3(sender);
        rst2 = false;
    }

    // Action: StartAnimationAction
    // Death
    private BehaveResult Tick3(Tree sender)
    {
        // Same action pattern as Tick1, passing "Death" as the string parameter here and in
        // Reset3.
        rst3 = true;
        SetActiveComponent(3);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init3, sender, "Death", 0f);
        sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.StartAnimation);
        init3 = (result != BehaveResult.Running);
        switch (result)
        {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    private bool rst3 = false;
    private void Reset3(Tree sender)
    {
        if (rst3 == false)
            return;
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Death", 0f);
        rst3 = false;
    }

    // Decorator: IfFlyingDecorator
    private BehaveResult Tick4(Tree sender)
    {
        // Mirrors Tick2 with the IfFlying check, guarding the two-step sequence in Tick5 instead
        // of a single action.
        rst4 = true;
        SetActiveComponent(4);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.IfFlying, init4, sender, "", 0f);
        sender.LastTickedDecorator = (int)(BLBehaviourLibraryPets.DecoratorType.IfFlying);
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick5(sender))
                {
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
            case BehaveResult.Failure:
                // As in Tick2, a failed check becomes Success, so the root skips the flying branch
                // and continues with DieEffect.
                Reset4(sender);
                return BehaveResult.Success;
            default:
                switch (Tick5(sender))
                {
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
    private bool rst4 = false;
    /// <summary>
    /// Resetting this decorator also resets the sequence below it, and that sequence in turn resets
    /// both of its actions.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (rst4 == false)
            return;
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.IfFlying, sender, "", 0f);
        Reset5(sender);
        rst4 = false;
    }

    // Sequencer: Sequencer
    private int idx5 = 0;
    /// <summary>
    /// idx5 points at the next step, 0 for StopFlying and 1 for the flying death animation; rst5
    /// plays the same role as rst0 for this sequence.
    /// </summary>
    private bool rst5 = false;
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result;
        switch (idx5)
        {
            case 0:
                result = Tick6(sender);
                break;
            case 1:
                result = Tick7(sender);
                break;
            default:
                Reset5(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx5++;
                if (idx5 >= 2)
                {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
                // After StopFlying succeeds the animation starts in the same call; after the
                // animation succeeds idx5 reaches 2 and the sequence resets and reports Success.
                // Example: StopFlying succeeds and the animation returns Running, so the call
                // returns Running with idx5 at 1, and the next call resumes at the animation.
                if (idx5 - 1 == 0)
                    return Tick5(sender);
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // A failed step resets the sequence, so the next entry starts again with
                // StopFlying.
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    private void Reset5(Tree sender)
    {
        if (rst5 == false)
            return;
        // idx5 returns to 0 before both actions are reset, so the next entry starts with
        // StopFlying.
        idx5 = 0;
        Reset6(sender);
        Reset7(sender);
        rst5 = false;
    }

    // Action: StopFlying
    private BehaveResult Tick6(Tree sender)
    {
        // Action pattern as in Tick1, for StopFlying with empty string and zero float arguments.
        rst6 = true;
        SetActiveComponent(6);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StopFlying, init6, sender, "", 0f);
        sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.StopFlying);
        init6 = (result != BehaveResult.Running);
        switch (result)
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
    private bool rst6 = false;
    private void Reset6(Tree sender)
    {
        if (rst6 == false)
            return;
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StopFlying, sender, "", 0f);
        rst6 = false;
    }

    // Action: StartAnimationAction
    // Fly death
    private BehaveResult Tick7(Tree sender)
    {
        // Uses the same StartAnimation id as Tick3 but its own init7 and rst7 flags and the string
        // "Fly death". The two animation nodes therefore keep separate progress while sharing the
        // forward delegates registered for that id.
        rst7 = true;
        SetActiveComponent(7);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init7, sender, "Fly death", 0f);
        sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.StartAnimation);
        init7 = (result != BehaveResult.Running);
        switch (result)
        {
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    private bool rst7 = false;
    private void Reset7(Tree sender)
    {
        if (rst7 == false)
            return;
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Fly death", 0f);
        rst7 = false;
    }

    // Action: DieEffectAction
    private BehaveResult Tick8(Tree sender)
    {
        // Action pattern for DieEffect; the root reaches it only on a call after the IfFlying node
        // has finished.
        rst8 = true;
        SetActiveComponent(8);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.DieEffect, init8, sender, "", 0f);
        sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.DieEffect);
        init8 = (result != BehaveResult.Running);
        switch (result)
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
    private bool rst8 = false;
    private void Reset8(Tree sender)
    {
        if (rst8 == false)
            return;
        init8 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.DieEffect, sender, "", 0f);
        rst8 = false;
    }

    // Action: NotifyDeathAction
    private BehaveResult Tick9(Tree sender)
    {
        // Action pattern for NotifyDeath with empty string and zero float arguments.
        rst9 = true;
        SetActiveComponent(9);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.NotifyDeath, init9, sender, "", 0f);
        sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.NotifyDeath);
        init9 = (result != BehaveResult.Running);
        switch (result)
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
    private bool rst9 = false;
    private void Reset9(Tree sender)
    {
        if (rst9 == false)
            return;
        init9 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.NotifyDeath, sender, "", 0f);
        rst9 = false;
    }

    // Action: PetLoseExperienceAction
    private BehaveResult Tick10(Tree sender)
    {
        // Action pattern for PetLoseExperience with empty string and zero float arguments.
        rst10 = true;
        SetActiveComponent(10);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.PetLoseExperience, init10, sender, "", 0f);
        sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.PetLoseExperience);
        init10 = (result != BehaveResult.Running);
        switch (result)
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
    private bool rst10 = false;
    private void Reset10(Tree sender)
    {
        if (rst10 == false)
            return;
        init10 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.PetLoseExperience, sender, "", 0f);
        rst10 = false;
    }

    // Action: WaitAction
    // 5
    private BehaveResult Tick11(Tree sender)
    {
        // Passes 5 as the float argument, here and in Reset11, so the code serving the Wait id
        // receives it as the float parameter of the dispatch.
        rst11 = true;
        SetActiveComponent(11);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init11, sender, "", 5f);
        sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.Wait);
        init11 = (result != BehaveResult.Running);
        switch (result)
        {
            case BehaveResult.Success:
                Reset11(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    private bool rst11 = false;
    private void Reset11(Tree sender)
    {
        if (rst11 == false)
            return;
        init11 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, "", 5f);
        rst11 = false;
    }

    // Action: DestroyAction
    private BehaveResult Tick12(Tree sender)
    {
        // Last root child: its Success takes idx0 to 8, and Tick0 then resets the whole tree and
        // reports Success.
        rst12 = true;
        SetActiveComponent(12);
        var result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Destroy, init12, sender, "", 0f);
        sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.Destroy);
        init12 = (result != BehaveResult.Running);
        switch (result)
        {
            case BehaveResult.Success:
                Reset12(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    private bool rst12 = false;
    private void Reset12(Tree sender)
    {
        if (rst12 == false)
            return;
        init12 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Destroy, sender, "", 0f);
        rst12 = false;
    }
    #endregion
}

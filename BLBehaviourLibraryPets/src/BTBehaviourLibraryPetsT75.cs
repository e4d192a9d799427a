/*
 * Runs a fixed behaviour tree named "FLYING/DragonSpecialAction" through one tick method and one
 * reset method per node, whose leaves and decorators call out by numeric id through TickAgent and
 * ResetAgent. Tick stores the agent, data and time, runs the root node, and then carries out any
 * Reset requested while the tick was in progress. The root steps through four children in order:
 * StopAction, StartAnimationAction with "Run", a Duration decorator around EvadeTargetAction, and
 * an IfRandom decorator around a two-step group of Jump then Fly. For each id, TickAgent and
 * ResetAgent call a delegate registered through the Set*Forward methods or ReflectForwards, and
 * otherwise fall back to the sender's active agent. Node progress lives in the idx, rst and init
 * fields at the end of the class, which persist between ticks so that a Running node resumes where
 * it stopped.
 */
using Behave.Runtime;

/// <summary>
/// Extends the Behave runtime Tree base; the overrides below supply its identity and debug state,
/// and map node ids to forward delegates.
/// </summary>
public class BTBehaviourLibraryPetsT75 : Tree
{
    // script variables

    private float activeFloatParameter;
    /// <summary>
    /// Set only for the length of a Tick or Reset call and nulled afterwards, so ActiveAgent and
    /// ActiveData read null between calls.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Resources.Time sampled at the start of every Tick and exposed as LastTickTime.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Both the LastTickedAction and LastTickedDecorator setters overwrite this, so it holds
    /// whichever id was written most recently; Reset does not clear it.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// tickActive is true only while Tick runs Tick0; resetRequest records a Reset that arrived in
    /// that window so Tick can perform it once the tick ends.
    /// </summary>
    private bool tickActive, resetRequest;
    /// <summary>
    /// The init flag of the TickAgent call in progress, exposed as TickInit.
    /// </summary>
    private bool init;

    // cast forwards

    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFJump;
    private TickForward ATFJump;
    private ResetForward ARFJump;
    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;

    // hidden debug variables

    private int activeComponent = -1;
    /// <summary>
    /// -1 whenever no TickAgent or ResetAgent dispatch is under way; both methods set it to the
    /// node id and restore -1 before returning.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Written as an int through ActiveContext and put back to Unknown by every Reset that is not
    /// deferred.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// Initialises Core, passes the agent to the base Init, and, when reflectAgent is true, binds
    /// forwards by looking up methods on the agent object.
    /// </summary>
    internal BTBehaviourLibraryPetsT75(IAgent agent, bool reflectAgent) : base()
    {
        // initialize
        {
            Core.Init();
            if(resetRequest)
            {
            }

            Init(agent);
            if(reflectAgent)
            {
                // ReflectForwards returns at once for a null agent, leaving every forward null.
                ReflectForwards(agent);
            }
        }
    }

    /// <summary>
    /// Defaults reflectAgent to true, so forwards are bound from the agent's methods.
    /// </summary>
    internal BTBehaviourLibraryPetsT75(IAgent agent) : this(agent, true)
    {
    }

    internal BTBehaviourLibraryPetsT75() : base()
    {
        // Only Core is initialised; every forward stays null until set later, and until then
        // TickAgent and ResetAgent use the sender's active agent.
        Core.Init();
    }


    /// <summary>
    /// Lets callers map the int ids reported through LastTickedAction back to the library's
    /// ActionType enum.
    /// </summary>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

    public override  bool TickActive { get { return tickActive; } }

    /// <summary>
    /// The int is cast directly to ContextType, so any int is accepted without a range check.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }

    public override float Frequency { get { return 3f; } }

    public override int ActiveID { get { return activeID; } }

    public override string ActiveStringParameter { get { return activeStringParameter; } }

    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// Example: Tick1 sets this to 25, so LastTicked also becomes 25 until a later action or
    /// decorator overwrites it.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }

    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    public override float LastTickTime { get { return lastTickTime; } }

    public override string Name { get { return "FLYING/DragonSpecialAction"; } }

    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }

    public override bool TickInit { get { return init; } }

    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    public override int DataSize { get { return 76; } }

    public override bool DebugAvailable { get { return false; } }

    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// Always reports true; the setter discards the value.
    /// </summary>
    public override bool Plugged { get { return true; } set {  } }

    /// <summary>
    /// Every id takes the default branch, so activeReferenceTree is always null in this tree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch(id)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }
    /// <summary>
    /// Example: if an action forward calls Reset during Tick0, Reset only sets resetRequest because
    /// tickActive is still true; after Tick0 returns, the check below performs the real reset, and
    /// the result computed before it is still returned.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        // Tick0 can pass through several nodes in one call when children succeed immediately.
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        // tickActive must be cleared before the deferred Reset below, or Reset would set
        // resetRequest again and return without resetting.
        tickActive = false;
        if(resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // While a tick is running, only the flag is set and node state is left untouched for the
        // rest of that tick.
        if(tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        {
            activeAgent = agent;
            activeData = data;
            // Reset0 does nothing unless the root was ticked since its last reset, but the debug
            // fields below are cleared either way.
            Reset0(sender);
            activeData = null;
            activeAgent = null;
            lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
            activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        }
    }

    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        // The id and parameters are stored so forwards can read them through ActiveID,
        // ActiveStringParameter and ActiveFloatParameter during the call; the defaults -1, empty
        // and 0 are restored afterwards.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
            case 25:
                // On the first tick of a run (init true), an init forward that returns Failure
                // fails the node without calling the tick forward; a Success or Running from it is
                // ignored, and the tick forward or agent is still called in this same call.
                if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else
                {
                    // With no tick forward for this id, the agent's Tick decides the result, even
                    // if an init forward ran above.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 23:
                if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 10:
                if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 16:
                if(init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(ATFJump != null)
                {
                    result = ATFJump(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 12:
                if(init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(ATFFly != null)
                {
                    result = ATFFly(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // The decorator ids 32 and 38 use the same init, tick and agent order as the actions;
            // Tick3 and Tick5 decide what the decorator's result means.
            case 32:
                if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(DTFDuration != null)
                {
                    result = DTFDuration(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 38:
                if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(DTFIfRandom != null)
                {
                    result = DTFIfRandom(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            default:
                // Any id other than the seven handled here is logged and fails; the nodes in this
                // tree only pass 25, 23, 10, 16, 12, 32 and 38.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // ResetAgent sets the same active fields as TickAgent so a reset forward can read the
        // node's parameters.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
            case 25:
                if(ARFStop != null)
                {
                    // A registered reset forward replaces the agent reset instead of running in
                    // addition to it.
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 23:
                if(ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if(ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 16:
                if(ARFJump != null)
                {
                    ARFJump(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 12:
                if(ARFFly != null)
                {
                    ARFFly(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 32:
                if(DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 38:
                if(DRFIfRandom != null)
                {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when the id has no reset forward or is not one of the seven listed, because the
        // switch has no default branch.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    public override bool SetInitForward(int id, TickForward init)
    {
        // Stores the delegate for one of the seven ids and returns true; an unknown id changes
        // nothing and returns false; passing null removes the init step for that id.
        switch(id)
        {
            case 25:
                AIFStop = init;
                break;
            case 23:
                AIFStartAnimation = init;
                break;
            case 10:
                AIFEvadeTarget = init;
                break;
            case 16:
                AIFJump = init;
                break;
            case 12:
                AIFFly = init;
                break;
            case 32:
                DIFDuration = init;
                break;
            case 38:
                DIFIfRandom = init;
                break;
            default:
                return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        // Same id table as SetInitForward; a null tick forward makes TickAgent call the sender's
        // active agent instead.
        switch(id)
        {
            case 25:
                ATFStop = tick;
                break;
            case 23:
                ATFStartAnimation = tick;
                break;
            case 10:
                ATFEvadeTarget = tick;
                break;
            case 16:
                ATFJump = tick;
                break;
            case 12:
                ATFFly = tick;
                break;
            case 32:
                DTFDuration = tick;
                break;
            case 38:
                DTFIfRandom = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Same id table; a null reset forward makes ResetAgent reset the sender's active agent
        // instead.
        switch(id)
        {
            case 25:
                ARFStop = reset;
                break;
            case 23:
                ARFStartAnimation = reset;
                break;
            case 10:
                ARFEvadeTarget = reset;
                break;
            case 16:
                ARFJump = reset;
                break;
            case 12:
                ARFFly = reset;
                break;
            case 32:
                DRFDuration = reset;
                break;
            case 38:
                DRFIfRandom = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    // defines all forwards according to node method signatures
    public override void ReflectForwards(object target)
    {
        // A null target leaves every forward as it was.
        if(target == null)
        {
            return;
        }
        // Each call pairs a node id with a method name on the target; the ids match the cases in
        // TickAgent and ResetAgent.
        ReflectForwards(target, 25, "StopAction");
        ReflectForwards(target, 23, "StartAnimationAction");
        ReflectForwards(target, 10, "EvadeTargetAction");
        ReflectForwards(target, 16, "JumpAction");
        ReflectForwards(target, 12, "FlyAction");
        ReflectForwards(target, 32, "DurationDecorator");
        ReflectForwards(target, 38, "IfRandomDecorator");
    }

    // resets all forward delegates
    public override void ResetForwards(object target)
    {
        // Each of the 21 forward fields is passed by ref, so ClearDelegate can overwrite the field
        // itself based on the target.
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref AIFJump, target);
        Resources.ClearDelegate(ref ATFJump, target);
        Resources.ClearDelegate(ref ARFJump, target);
        Resources.ClearDelegate(ref AIFFly, target);
        Resources.ClearDelegate(ref ATFFly, target);
        Resources.ClearDelegate(ref ARFFly, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFIfRandom, target);
        Resources.ClearDelegate(ref DTFIfRandom, target);
        Resources.ClearDelegate(ref DRFIfRandom, target);
    }

    ///<summary>
    ///Node at index 0: <b>&gt;</b> (<i>Selector</i>)
    ///</summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the root as ticked so a later Reset0 actually rewinds it.
        rst0 = true; 
        SetActiveComponent(0);
        BehaveResult ret0;
        // idx0 selects the child to resume; a value outside 0 to 3 resets the root and reports
        // Success.
        switch(idx0)
        {
            case 0: ret0 = Tick1(sender); break;
            case 1: ret0 = Tick2(sender); break;
            case 2: ret0 = Tick3(sender); break;
            case 3: ret0 = Tick5(sender); break;
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch(ret0)
        {
            case BehaveResult.Success:
                // Example: Stop succeeds and idx0 goes from 0 to 1, then the recursive call ticks
                // StartAnimation in the same Tick; if that returns Running, the root returns
                // Running and the next Tick resumes at Tick2 with init2 false.
                idx0++;
                // Example: Success from the fourth child makes idx0 4, so the root resets and
                // succeeds.
                if(idx0 >= 4)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                switch(idx0 - 1)
                {
                    // When idx0 is below 4, idx0 - 1 is 0, 1 or 2, so one of these cases returns
                    // and the Running after the switch is not reached.
                    case 0: return Tick0(sender); // <b>&gt;</b> (<i>Selector</i>)
                    case 1: return Tick0(sender); // <b>&gt;</b> (<i>Selector</i>)
                    case 2: return Tick0(sender); // <b>&gt;</b> (<i>Selector</i>)
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // A failing child fails the whole root and rewinds it to the first child.
                Reset0(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    ///<summary>
    ///Reset method for node at index 0: <b>&gt;</b> (<i>Selector</i>)
    ///</summary>
    private void Reset0(Tree sender)
    {
        // rst0 is set on every tick and cleared here, so repeated resets with no tick in between
        // do nothing, not even to the children.
        if(!rst0)
        {
            return;
        }
        idx0 = 0;
        // All children are reset whichever one ran; each child's own rst flag makes the call a
        // no-op if that child was not ticked.
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset5(sender);
        rst0 = false;
    }

    ///<summary>
    ///Node at index 1: <b>S</b> (<i>StopAction</i>)
    ///</summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true; 
        SetActiveComponent(1);
        // Action id 25 with no parameters; init1 tells TickAgent whether this is the first tick of
        // a run.
        BehaveResult result = sender.TickAgent(25, init1, sender, string.Empty, 0f);
        sender.LastTickedAction = 25;
        // init1 stays false only while the action is Running, so the init forward runs again on
        // the first tick after it finishes or is reset.
        init1 = result == BehaveResult.Running ? false : true;
        if(result == BehaveResult.Success)
        {
            // Reset1 calls ResetAgent for id 25 and sets init1 back to true, so the next run
            // starts fresh.
            Reset1(sender);
            return BehaveResult.Success;
        }
        if(result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    ///<summary>
    ///Reset method for node at index 1: <b>S</b> (<i>StopAction</i>)
    ///</summary>
    private void Reset1(Tree sender)
    {
        if(!rst1)
        {
            return;
        }
        init1 = true;
        // The reset reaches the agent side through the sender, with the same id and parameters
        // used when ticking.
        sender.ResetAgent(25, sender, string.Empty, 0f);
        rst1 = false;
    }

    ///<summary>
    ///Node at index 2: <b>A</b> (<i>StartAnimationAction</i>)
    ///</summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true; 
        SetActiveComponent(2);
        // Passes "Run" as the string parameter, which the forward or agent can read through
        // ActiveStringParameter during the call.
        BehaveResult result = sender.TickAgent(23, init2, sender, "Run", 0f);
        sender.LastTickedAction = 23;
        init2 = result == BehaveResult.Running ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if(result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    ///<summary>
    ///Reset method for node at index 2: <b>A</b> (<i>StartAnimationAction</i>)
    ///</summary>
    private void Reset2(Tree sender)
    {
        if(!rst2)
        {
            return;
        }
        init2 = true;
        // Resets with the same "Run" parameter, so ResetAgent sees the same arguments as TickAgent
        // did.
        sender.ResetAgent(23, sender, "Run", 0f);
        rst2 = false;
    }

    ///<summary>
    ///Node at index 3: <b>duration-</b> (<i>Duration</i>)
    ///</summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true; 
        SetActiveComponent(3);
        // Decorator id 32 with float 0.2f; init3 is not set from this result but only cleared on
        // the Running paths below and set back to true by Reset3.
        BehaveResult result = sender.TickAgent(32, init3, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 32;
        switch(result)
        {
            case BehaveResult.Success:
                // Decorator Success: tick the EvadeTarget child and let its completion end this
                // node.
                switch(Tick4(sender))
                {
                    case BehaveResult.Success: 
                        Reset3(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    default:
                        init3 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure: 
                // A decorator Failure becomes Success without ticking the child, so the root moves
                // on to the IfRandom node.
                Reset3(sender);
                return BehaveResult.Success;
            default: 
            // While the decorator is Running the child is ticked as well; a child that finishes is
            // reset on its own so it starts again next tick, and this node keeps returning Running
            // until the decorator ends.
            switch(Tick4(sender))
            {
                case BehaveResult.Success:
                case BehaveResult.Failure:
                    Reset4(sender);
                    break;
            }
            init3 = false;
            return BehaveResult.Running;
        }
    }

    ///<summary>
    ///Reset method for node at index 3: <b>duration-</b> (<i>Duration</i>)
    ///</summary>
    private void Reset3(Tree sender)
    {
        if(!rst3)
        {
            return;
        }
        init3 = true;
        // The decorator is reset on the agent side before its child, and the child only if it was
        // ticked.
        sender.ResetAgent(32, sender, string.Empty, 0.2f);
        Reset4(sender);
        rst3 = false;
    }

    ///<summary>
    ///Node at index 4: <b>E</b> (<i>EvadeTargetAction</i>)
    ///</summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true; 
        SetActiveComponent(4);
        // EvadeTargetAction id 10 with float 1f; its Success or Failure ends the Duration node
        // only after the decorator succeeded, and otherwise just restarts it.
        BehaveResult result = sender.TickAgent(10, init4, sender, string.Empty, 1f);
        sender.LastTickedAction = 10;
        init4 = result == BehaveResult.Running ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if(result == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    ///<summary>
    ///Reset method for node at index 4: <b>E</b> (<i>EvadeTargetAction</i>)
    ///</summary>
    private void Reset4(Tree sender)
    {
        if(!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(10, sender, string.Empty, 1f);
        rst4 = false;
    }

    ///<summary>
    ///Node at index 5: <b>random-</b> (<i>IfRandom</i>)
    ///</summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true; 
        SetActiveComponent(5);
        // IfRandom decorator id 38 with float 0.5f, handled like Tick3 but with node 6 as its
        // child.
        BehaveResult result = sender.TickAgent(38, init5, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 38;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick6(sender))
                {
                    case BehaveResult.Success: 
                        Reset5(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset5(sender);
                        return BehaveResult.Failure;
                    default:
                        init5 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure: 
                // A decorator Failure skips Jump and Fly and still reports Success, so the root's
                // idx0 reaches 4 and the root succeeds and resets.
                Reset5(sender);
                return BehaveResult.Success;
            default: 
            // While the decorator is Running, a Jump-and-Fly group that finishes is rewound to
            // Jump for the next tick.
            switch(Tick6(sender))
            {
                case BehaveResult.Success:
                case BehaveResult.Failure:
                    Reset6(sender);
                    break;
            }
            init5 = false;
            return BehaveResult.Running;
        }
    }

    ///<summary>
    ///Reset method for node at index 5: <b>random-</b> (<i>IfRandom</i>)
    ///</summary>
    private void Reset5(Tree sender)
    {
        if(!rst5)
        {
            return;
        }
        init5 = true;
        // Resets the decorator with the same 0.5f parameter before rewinding the group.
        sender.ResetAgent(38, sender, string.Empty, 0.5f);
        Reset6(sender);
        rst5 = false;
    }

    ///<summary>
    ///Node at index 6: <b></b> (<i></i>)
    ///</summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true; 
        SetActiveComponent(6);
        BehaveResult ret1;
        // Two-step group with the same stepping rule as Tick0: Jump first, then Fly, with the
        // current step kept in idx6.
        switch(idx6)
        {
            case 0: ret1 = Tick7(sender); break;
            case 1: ret1 = Tick8(sender); break;
            default: Reset6(sender); return BehaveResult.Success;
        }
        switch(ret1)
        {
            case BehaveResult.Success:
                // Example: Jump succeeds, idx6 becomes 1 and Tick6 re-enters to tick Fly; Fly
                // succeeding makes idx6 2, so the group resets and succeeds.
                idx6++;
                if(idx6 >= 2)
                {
                    Reset6(sender);
                    return BehaveResult.Success;
                }
                switch(idx6 - 1)
                {
                    case 0: return Tick6(sender); // <b></b> (<i></i>)
                    case 1: return Tick6(sender); // <b></b> (<i></i>)
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Either step failing fails the group, which Tick5 then passes up as Failure.
                Reset6(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    ///<summary>
    ///Reset method for node at index 6: <b></b> (<i></i>)
    ///</summary>
    private void Reset6(Tree sender)
    {
        if(!rst6)
        {
            return;
        }
        // Rewinds the group to Jump; each step's reset runs only if that step was ticked.
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        rst6 = false;
    }

    ///<summary>
    ///Node at index 7: <b>J</b> (<i>JumpAction</i>)
    ///</summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true; 
        SetActiveComponent(7);
        // JumpAction id 16 with no parameters; init7 follows the same Running rule as init1.
        BehaveResult result = sender.TickAgent(16, init7, sender, string.Empty, 0f);
        sender.LastTickedAction = 16;
        init7 = result == BehaveResult.Running ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        if(result == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    ///<summary>
    ///Reset method for node at index 7: <b>J</b> (<i>JumpAction</i>)
    ///</summary>
    private void Reset7(Tree sender)
    {
        if(!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(16, sender, string.Empty, 0f);
        rst7 = false;
    }

    ///<summary>
    ///Node at index 8: <b>F</b> (<i>FlyAction</i>)
    ///</summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true; 
        SetActiveComponent(8);
        // FlyAction id 12 with no parameters, ticked only after Jump has succeeded.
        BehaveResult result = sender.TickAgent(12, init8, sender, string.Empty, 0f);
        sender.LastTickedAction = 12;
        init8 = result == BehaveResult.Running ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        if(result == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    ///<summary>
    ///Reset method for node at index 8: <b>F</b> (<i>FlyAction</i>)
    ///</summary>
    private void Reset8(Tree sender)
    {
        if(!rst8)
        {
            return;
        }
        init8 = true;
        sender.ResetAgent(12, sender, string.Empty, 0f);
        rst8 = false;
    }

    // runtime variables 
    private int idx0;
    /// <summary>
    /// Each rst flag is set when its node is ticked and cleared by its Reset, which makes resets of
    /// untouched nodes no-ops.
    /// </summary>
    private bool rst0;
    private bool rst1;
    /// <summary>
    /// Each init flag starts true, so the first TickAgent call of every node passes init true.
    /// </summary>
    private bool init1 = true;
    private bool rst2;
    private bool init2 = true;
    private bool rst3;
    private bool init3 = true;
    private bool rst4;
    private bool init4 = true;
    private bool rst5;
    private bool init5 = true;
    /// <summary>
    /// Current step of node 6: 0 is Jump, 1 is Fly.
    /// </summary>
    private int idx6;
    private bool rst6;
    private bool rst7;
    private bool init7 = true;
    private bool rst8;
    private bool init8 = true;
}

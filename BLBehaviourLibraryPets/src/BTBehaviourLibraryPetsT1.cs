/// <summary>
/// Runs a fixed behaviour tree as a two-step sequence. The first step is a priority choice between
/// two runs of action 23, with the string parameter "run4leg" or "run2leg". The second step is
/// action 22 with float parameter 1. Tick stores the agent and data and walks the Tick0–Tick4
/// chain, and each leaf calls sender.TickAgent, which runs the delegates registered for that action
/// id or falls back to the sender's active agent. The per-node idx, init and rst fields carry
/// progress between calls, so a Running node resumes on the next Tick, and Reset cascades through
/// Reset0–Reset4. Delegates are bound either through ReflectForwards, which pairs ids 23 and 22
/// with method names, or through the three Set…Forward setters.
/// </summary>
public class BTBehaviourLibraryPetsT1 : Behave.Runtime.Tree
{
    /// <summary>
    /// Float parameter of the action being ticked or reset; TickAgent sets it on entry and sets it
    /// back to 0 before returning.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Together with activeData, holds the arguments of Tick or Reset only while that call runs;
    /// both are set to null afterwards, so ActiveAgent and ActiveData read null between calls.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Only ever set to null here, by every SetActiveComponent call.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Taken from Resources.Time at the start of each Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
    /// of the two ids was written most recently.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only for the duration of Tick; Reset checks it to decide whether to run now or defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a Tick; Tick then performs the reset itself once the tree
    /// walk has finished.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// The init flag given to the latest TickAgent call, exposed as TickInit; unlike activeID it is
    /// not cleared when TickAgent returns.
    /// </summary>
    private bool init;
    /// <summary>
    /// Forward delegates for action 23: the AIF one is called only when the leaf starts a fresh
    /// run, the ATF one on every tick, and the ARF one on reset. A null slot makes TickAgent or
    /// ResetAgent fall back to sender.ActiveAgent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    /// <summary>
    /// Same three delegate slots for action 22.
    /// </summary>
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    /// <summary>
    /// Position in the root sequence: 0 runs Tick1, 1 runs Tick4, and anything else makes Tick0
    /// reset and report Success.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rst flag is set when its node is entered and cleared by its Reset method, so a reset
    /// skips nodes that have not run since the last reset.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// 0 after a reset; the priority choice in Tick1 sets it to 2 (Tick2) or 3 (Tick3).
    /// </summary>
    private int idx1;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    /// <summary>
    /// Repeats the field defaults, then initialises the runtime and the base tree with the agent.
    /// When reflectAgent is false, no delegates are bound until ReflectForwards or a setter is
    /// called, so every action goes to the agent's own Tick and Reset.
    /// </summary>
    internal BTBehaviourLibraryPetsT1(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.init1 = true;
        this.init2 = true;
        this.init3 = true;
        this.init4 = true;
        Behave.Runtime.Core.Init();
        this.Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Binds delegates from the agent by reflection.
    /// </summary>
    internal BTBehaviourLibraryPetsT1(Behave.Runtime.IAgent agent) : 
            this(agent, true)
    {
    }
    /// <summary>
    /// Id (0–4) of the node most recently entered through SetActiveComponent; -1 until the first
    /// tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action id inside TickAgent or ResetAgent, and -1 otherwise.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Each initN flag being true means node N starts a fresh run on its next tick; Running results
    /// set it to false and that node's Reset sets it back to true.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    /// <summary>
    /// Only initialises the runtime; it neither calls Init with an agent nor binds any delegates.
    /// </summary>
    internal BTBehaviourLibraryPetsT1()
    {
        Behave.Runtime.Core.Init();
    }
    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    public override bool TickActive
    {
        get
        {
            return this.tickActive;
        }
    }
    public override int ActiveContext
    {
        get
        {
            return ((int)(this.activeContext));
        }
        set
        {
            this.activeContext = ((BLBehaviourLibraryPets.ContextType)(value));
        }
    }
    public override float Frequency
    {
        get
        {
            return 10F;
        }
    }
    public override int ActiveID
    {
        get
        {
            return this.activeID;
        }
    }
    public override string ActiveStringParameter
    {
        get
        {
            return this.activeStringParameter;
        }
    }
    public override float ActiveFloatParameter
    {
        get
        {
            return this.activeFloatParameter;
        }
    }
    public override Behave.Runtime.IAgent ActiveAgent
    {
        get
        {
            return this.activeAgent;
        }
    }
    public override object ActiveData
    {
        get
        {
            return this.activeData;
        }
    }
    public override int LastTicked
    {
        get
        {
            return this.lastTicked;
        }
    }
    /// <summary>
    /// Writing an action id also overwrites lastTicked, which LastTicked reports.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return ((int)(this.lastTickedAction));
        }
        set
        {
            this.lastTickedAction = ((BLBehaviourLibraryPets.ActionType)(value));
            this.lastTicked = ((int)(this.lastTickedAction));
        }
    }
    public override int LastTickedDecorator
    {
        get
        {
            return ((int)(this.lastTickedDecorator));
        }
        set
        {
            // Writing a decorator id also overwrites lastTicked, replacing any action id stored
            // there.
            this.lastTickedDecorator = ((BLBehaviourLibraryPets.DecoratorType)(value));
            this.lastTicked = ((int)(this.lastTickedDecorator));
        }
    }
    public override float LastTickTime
    {
        get
        {
            return this.lastTickTime;
        }
    }
    public override string Name
    {
        get
        {
            return "ALIENDOG/AlienDogCoolectLoot";
        }
    }
    public override string ToString()
    {
        return this.Name;
    }
    public override int ActiveComponent
    {
        get
        {
            return this.activeComponent;
        }
    }
    public override bool TickInit
    {
        get
        {
            return this.init;
        }
    }
    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get
        {
            return this.activeReferenceTree;
        }
    }
    public override int DataSize
    {
        get
        {
            return 54;
        }
    }
    public override bool DebugAvailable
    {
        get
        {
            return false;
        }
    }
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }
    /// <summary>
    /// Always reports true; assignments are ignored.
    /// </summary>
    public override bool Plugged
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
    /// Records which node is running; called at the entry of every TickN method.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        this.activeReferenceTree = null;
    }
    /// <summary>
    /// The order matters: tickActive is raised before the walk so that a Reset triggered from
    /// inside a delegate is deferred, and it is lowered before the deferred Reset so that Reset
    /// actually runs. Example: a delegate calls Reset during Tick0, which only sets resetRequest;
    /// Tick0's result is still returned, but only after the reset has run with the same agent and
    /// data.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult ag;
        ag = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }
        return ag;
    }
    /// <summary>
    /// Inside a tick this only records the request. Otherwise it clears the request, resets the
    /// node chain from the root, and returns the context and last-ticked ids to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        // Does nothing unless the root has been ticked since its last reset.
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Runs one tick of leaf action id. With init true, a bound init delegate runs first, and its
    /// Failure ends the tick without calling the tick delegate. Otherwise the bound tick delegate,
    /// or else sender.ActiveAgent.Tick, supplies the result.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult ag;
        ag = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        int ah;
        ah = id;
        switch (ah)
        {
            case 23:
            {
                // A null init delegate or a non-Failure result from it lets the tick proceed
                // within the same call.
                if (((init == true) 
                            && (((object)(this.AIFStartAnimation)) != null)) 
                            && (this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure))
                {
                    ag = Behave.Runtime.BehaveResult.Failure;
                }
                else
                {
                    if (((object)(this.ATFStartAnimation)) != null)
                    {
                        ag = this.ATFStartAnimation(sender);
                    }
                    else
                    {
                        ag = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            }
            case 22:
            {
                if (((init == true) 
                            && (((object)(this.AIFSeekTarget)) != null)) 
                            && (this.AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure))
                {
                    ag = Behave.Runtime.BehaveResult.Failure;
                }
                else
                {
                    if (((object)(this.ATFSeekTarget)) != null)
                    {
                        ag = this.ATFSeekTarget(sender);
                    }
                    else
                    {
                        ag = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            }
            default:
            {
                // Ids other than 22 and 23 are logged and treated as Failure.
                Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
                ag = Behave.Runtime.BehaveResult.Failure;
                break;
            }
        }
        // Clears the per-action state so that ActiveID reads -1 outside action calls.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0F;
        return ag;
    }
    /// <summary>
    /// Calls the bound reset delegate for the id and returns early. If none is bound, or the id is
    /// not 22 or 23, it resets through sender.ActiveAgent instead, without logging.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        int ag;
        ag = id;
        switch (ag)
        {
            case 23:
            {
                if (((object)(this.ARFStartAnimation)) != null)
                {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            }
            case 22:
            {
                if (((object)(this.ARFSeekTarget)) != null)
                {
                    this.ARFSeekTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            }
        }
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0F;
    }
    /// <summary>
    /// Returns true and stores the delegate only for ids 23 and 22; passing null empties the slot,
    /// so TickAgent skips the init step.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        int ag;
        ag = id;
        switch (ag)
        {
            case 23:
            {
                this.AIFStartAnimation = init;
                break;
            }
            case 22:
            {
                this.AIFSeekTarget = init;
                break;
            }
            default:
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Same id handling as SetInitForward, for the per-tick delegate.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        int ag;
        ag = id;
        switch (ag)
        {
            case 23:
            {
                this.ATFStartAnimation = tick;
                break;
            }
            case 22:
            {
                this.ATFSeekTarget = tick;
                break;
            }
            default:
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Same id handling, for the reset delegate that ResetAgent prefers over the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        int ag;
        ag = id;
        switch (ag)
        {
            case 23:
            {
                this.ARFStartAnimation = reset;
                break;
            }
            case 22:
            {
                this.ARFSeekTarget = reset;
                break;
            }
            default:
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if ((target != null))
        {
            this.ReflectForwards(target, 23, "StartAnimationAction");
            this.ReflectForwards(target, 22, "SeekTargetAction");
        }
    }
    /// <summary>
    /// Passes every one of the six delegate slots, with the target, to Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFSeekTarget, target);
    }
    /// <summary>
    /// Root sequence node. A child's Success advances idx0 but returns Running, so the next child
    /// starts on the following Tick. Example: on the first Tick, Tick1 succeeds, idx0 becomes 1 and
    /// the result is Running; on the second Tick, Tick4 succeeds, idx0 becomes 2 and the sequence
    /// resets and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        this.rst0 = true;
        this.SetActiveComponent(0);
        Behave.Runtime.BehaveResult ag;
        switch (this.idx0)
        {
            case 0:
            {
                ag = this.Tick1(sender);
                break;
            }
            case 1:
            {
                ag = this.Tick4(sender);
                break;
            }
            default:
            {
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        Behave.Runtime.BehaveResult ai;
        ai = ag;
        switch (ai)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                this.idx0 = (this.idx0 + 1);
                if ((this.idx0 >= 2))
                {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            // Any child Failure resets the whole sequence, so the next run starts again at Tick1.
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            default:
            {
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }
    /// <summary>
    /// Resets both children in addition to idx0; their own rst guards skip any child that has not
    /// run.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if ((this.rst0 == false))
        {
            return;
        }
        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset4(sender);
        this.rst0 = false;
    }
    /// <summary>
    /// Priority node: on a fresh run it asks the agent for the top priority and maps
    /// PriorityOutput1 to Tick2 and PriorityOutput2 to Tick3. The chosen child is then ticked each
    /// call until it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        if ((this.init1 == true))
        {
            BLBehaviourLibraryPets.PriorityType ah;
            // Asked only while init1 is true, so the choice holds for the whole run.
            ah = ((BLBehaviourLibraryPets.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1)));
            switch (ah)
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                {
                    this.idx1 = 2;
                    break;
                }
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                {
                    this.idx1 = 3;
                    break;
                }
                // No usable choice fails the node without resetting; init1 stays true, so the next
                // tick asks again.
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                {
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                {
                    return Behave.Runtime.BehaveResult.Failure;
                }
            }
        }
        Behave.Runtime.BehaveResult ag;
        ag = Behave.Runtime.BehaveResult.Failure;
        switch (this.idx1)
        {
            case 2:
            {
                ag = this.Tick2(sender);
                break;
            }
            case 3:
            {
                ag = this.Tick3(sender);
                break;
            }
        }
        Behave.Runtime.BehaveResult ai;
        ai = ag;
        switch (ai)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            case Behave.Runtime.BehaveResult.Running:
            {
                // Keeps the current choice for later ticks until Success, Failure or a reset
                // clears it.
                this.init1 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            default:
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
    }
    /// <summary>
    /// Restores init1 so that the next run asks for priority again.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if ((this.rst1 == false))
        {
            return;
        }
        this.init1 = true;
        this.idx1 = 0;
        this.Reset2(sender);
        this.Reset3(sender);
        this.rst1 = false;
    }
    /// <summary>
    /// Leaf running action 23 with "run4leg". After a Success or Failure, init2 is true again, so
    /// the next call starts a new run and runs the init delegate again.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        Behave.Runtime.BehaveResult ag;
        ag = sender.TickAgent(23, this.init2, sender, "run4leg", 0F);
        // Records the action on the sender tree, which also updates its LastTicked.
        sender.LastTickedAction = 23;
        // Running keeps init2 false, so later ticks continue the same run instead of restarting
        // it.
        this.init2 = (ag != Behave.Runtime.BehaveResult.Running);
        if ((ag == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((ag == Behave.Runtime.BehaveResult.Failure))
        {
            this.Reset2(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets action 23 with the same parameters as the tick, through ResetAgent on the sender.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if ((this.rst2 == false))
        {
            return;
        }
        this.init2 = true;
        sender.ResetAgent(23, sender, "run4leg", 0F);
        this.rst2 = false;
    }
    /// <summary>
    /// Same as Tick2, but runs action 23 with "run2leg".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        Behave.Runtime.BehaveResult ag;
        ag = sender.TickAgent(23, this.init3, sender, "run2leg", 0F);
        sender.LastTickedAction = 23;
        this.init3 = (ag != Behave.Runtime.BehaveResult.Running);
        if ((ag == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((ag == Behave.Runtime.BehaveResult.Failure))
        {
            this.Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Reset partner of Tick3, using the same "run2leg" parameters.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if ((this.rst3 == false))
        {
            return;
        }
        this.init3 = true;
        sender.ResetAgent(23, sender, "run2leg", 0F);
        this.rst3 = false;
    }
    /// <summary>
    /// Second step of the root sequence: action 22 with an empty string and float 1, using the same
    /// init and result handling as the other leaves.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        this.rst4 = true;
        this.SetActiveComponent(4);
        Behave.Runtime.BehaveResult ag;
        ag = sender.TickAgent(22, this.init4, sender, string.Empty, 1F);
        sender.LastTickedAction = 22;
        this.init4 = (ag != Behave.Runtime.BehaveResult.Running);
        if ((ag == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((ag == Behave.Runtime.BehaveResult.Failure))
        {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Reset partner of Tick4, called by Reset0 and after Tick4 finishes.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if ((this.rst4 == false))
        {
            return;
        }
        this.init4 = true;
        sender.ResetAgent(22, sender, string.Empty, 1F);
        this.rst4 = false;
    }
}

/*
 * Runs a fixed behaviour tree for one agent and routes its action and decorator ids to delegates
 * bound on that agent. Tick stores the agent and data, runs Tick0, and then clears them. Tick0 is
 * a two-step sequence. Its first step is the decorator with id 30 wrapped around a second sequence
 * (the decorator with id 32 around ref4, then ref5). Its second step is ref6. Decorator steps call
 * sender.TickAgent and sender.ResetAgent, which use the init, tick or reset delegate stored for
 * the id by the Set…Forward methods, or hand the call to the sender's active agent. Each TickN has
 * a matching ResetN, and the rstN flags and idx counters let a reset rewind only the parts ticked
 * since the last reset.
 */
using Behave.Runtime;


/// <summary>
/// Implements the Tree overrides for one tree instance. All per-run state lives in the fields
/// below, so one instance must not be ticked for two agents at the same time: Tick overwrites
/// activeAgent, activeData and the step counters on every call.
/// </summary>
public class BTBehaviourLibraryDragonLordT15 : Tree
{
    /// <summary>
    /// activeFloatParameter, activeStringParameter and activeID hold the arguments of the TickAgent
    /// or ResetAgent call in progress, so a delegate called from there can read them through the
    /// matching properties. TickAgent puts them back to 0, an empty string and -1 before it
    /// returns.
    /// </summary>
    float activeFloatParameter;
    /// <summary>
    /// activeAgent and activeData are only non-null while Tick or Reset is running. Reading
    /// ActiveAgent or ActiveData between those calls gives null.
    /// </summary>
    IAgent activeAgent;
    object activeData;
    /// <summary>
    /// Holds the number of the TickN method entered most recently (0 to 6), and -1 before the first
    /// tick. SetActiveComponent is the only writer.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Set together with activeComponent. It is ref4, ref5 or ref6 while one of those subtrees is
    /// the active component, and null for components 0 to 3.
    /// </summary>
    Tree activeReferenceTree;
    /// <summary>
    /// Taken from Resources.Time at the start of every Tick, before any child runs. Reset does not
    /// change it.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
    /// two was assigned last. Reset clears the typed fields but leaves this value as it was.
    /// </summary>
    int lastTicked;
    /// <summary>
    /// True only between the first and last statements of Tick. Reset reads it to decide whether to
    /// run at once or set resetRequest and wait.
    /// </summary>
    bool tickActive = false;
    int activeID = -1;
    /// <summary>
    /// Set by a Reset call that arrives while a tick is running. Tick checks it after clearing its
    /// state and then runs the deferred reset itself.
    /// </summary>
    bool resetRequest = false;
    /// <summary>
    /// Holds the init flag of the latest TickAgent call, exposed through TickInit. TickAgent does
    /// not clear it afterwards.
    /// </summary>
    bool init = false;
    string activeStringParameter = string.Empty;
    /// <summary>
    /// The context and the last ticked action and decorator start as Unknown, and Reset sets all
    /// three back to Unknown.
    /// </summary>
    BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    /// <summary>
    /// init1 and init3 stay true until the decorators with ids 30 and 32 have been ticked once.
    /// Reset1 and Reset3 set them back to true, so the next tick again passes init = true to
    /// TickAgent and lets an init delegate run.
    /// </summary>
    bool init1 = true;
    bool init3 = true;
    /// <summary>
    /// Delegate slots for the 16 ids, three per id, 48 in all, and every slot starts null. The AIF
    /// and DIF fields are written by SetInitForward, the ATF and DTF fields by SetTickForward, and
    /// the ARF and DRF fields by SetResetForward. A null slot makes TickAgent or ResetAgent use the
    /// sender's active agent instead.
    /// </summary>
    TickForward AIFDragonSeekTarget;
    TickForward ATFDragonSeekTarget;
    ResetForward ARFDragonSeekTarget;
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFFlyRandomDir;
    TickForward ATFFlyRandomDir;
    ResetForward ARFFlyRandomDir;
    TickForward AIFDieEffect;
    TickForward ATFDieEffect;
    ResetForward ARFDieEffect;
    TickForward AIFNotifyDeath;
    TickForward ATFNotifyDeath;
    ResetForward ARFNotifyDeath;
    TickForward AIFAdjustExperience;
    TickForward ATFAdjustExperience;
    ResetForward ARFAdjustExperience;
    TickForward AIFDestroy;
    TickForward ATFDestroy;
    ResetForward ARFDestroy;
    TickForward AIFTeleportToTarget;
    TickForward ATFTeleportToTarget;
    ResetForward ARFTeleportToTarget;
    TickForward AIFAttackWizard;
    TickForward ATFAttackWizard;
    ResetForward ARFAttackWizard;
    TickForward DIFWhileTargetNotInRange;
    TickForward DTFWhileTargetNotInRange;
    ResetForward DRFWhileTargetNotInRange;
    TickForward DIFWhileTargetInRange;
    TickForward DTFWhileTargetInRange;
    ResetForward DRFWhileTargetInRange;
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    TickForward DIFWhileAlive;
    TickForward DTFWhileAlive;
    ResetForward DRFWhileAlive;
    TickForward DIFWhileNotCreative;
    TickForward DTFWhileNotCreative;
    ResetForward DRFWhileNotCreative;
    /// <summary>
    /// The three subtrees are built once with this tree and reused on every run. When a step
    /// finishes, Reset4, Reset5 and Reset6 rewind them; they are never rebuilt.
    /// </summary>
    BTBehaviourLibraryDragonLordT21 ref4 = new BTBehaviourLibraryDragonLordT21();
    BTBehaviourLibraryDragonLordT20 ref5 = new BTBehaviourLibraryDragonLordT20();
    BTBehaviourLibraryDragonLordT17 ref6 = new BTBehaviourLibraryDragonLordT17();

    /// <summary>
    /// Core.Init runs before Init(agent). When reflectAgent is true, ReflectForwards then binds
    /// delegate slots from members of the agent object itself, so the agent must be fully
    /// constructed before this constructor runs.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT15(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent = true, so forwards are always
    /// reflected from the agent.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT15(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Calls neither Init nor ReflectForwards. Every delegate slot stays null until a Set…Forward
    /// method fills it, so TickAgent and ResetAgent hand every id to the sender's active agent.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT15() : base()
    {
        Core.Init();
    }




    /// <summary>
    /// Gives callers the enum type that lists this library's action ids, so they can map the ints
    /// used in TickAgent back to names.
    /// </summary>
    public override System.Type LibraryActions
    {
        get
        {
             return typeof(BLBehaviourLibraryDragonLord.ActionType);
        }
    }

    public override bool TickActive
    {
        get
        {
            return tickActive;
        }
    }

    /// <summary>
    /// Stores the int as ContextType without a range check. A value outside the enum is kept as is
    /// until Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
        set
        {
            activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
        }
    }

    /// <summary>
    /// Returns the constant 3 for every instance. No code in this class reads it.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 3f;
        }
    }

    /// <summary>
    /// Equals the id of the TickAgent or ResetAgent call in progress, and -1 outside such calls.
    /// </summary>
    public override int ActiveID
    {
        get
        {
            return activeID;
        }
    }

    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }

    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }

    public override IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }

    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }

    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }

    /// <summary>
    /// The setter also copies the value into lastTicked. For example, assigning 5 makes both
    /// LastTickedAction and LastTicked return 5.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Like LastTickedAction, this setter overwrites lastTicked. Tick1 and Tick3 assign 30 and 32
    /// here on the sender after each decorator tick.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get
        {
            return lastTickTime;
        }
    }

    /// <summary>
    /// ToString returns this same fixed string.
    /// </summary>
    public override string Name
    {
        get
        {
             return "GALNOREL/Behaviour";
        }
    }

    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }

    /// <summary>
    /// Returns the init flag of the most recent TickAgent call, which is true only on the first
    /// tick of a decorator after its reset.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return init;
        }
    }

    public override Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }

    /// <summary>
    /// Returns a constant. No code in this class reads it.
    /// </summary>
    public override int DataSize
    {
        get
        {
             return 693;
        }
    }

    /// <summary>
    /// DebugAvailable is always false and AssetData is always null for this tree.
    /// </summary>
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
    /// The getter always returns true and the setter throws away the assigned value, so Plugged
    /// cannot be switched off.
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
    /// Records which TickN is running. For example, SetActiveComponent(5) stores 5 and points
    /// activeReferenceTree at ref5, while SetActiveComponent(2) stores 2 and sets
    /// activeReferenceTree to null, because components 0 to 3 are nodes of this tree itself.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
        case 4:
             activeReferenceTree = ref4;
             break;
        case 5:
             activeReferenceTree = ref5;
             break;
        case 6:
             activeReferenceTree = ref6;
             break;
        default:
             activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// One tick of the whole tree. The agent and data are published only for the length of Tick0,
    /// and a reset requested inside the tick runs only after the tick has unwound.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // tickActive must be set before Tick0, so that a Reset reached from inside a child is
        // deferred and does not rewind counters that Tick0 is still using.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        // The agent must be stored before this call, because nodes read sender.ActiveAgent and
        // sender.ActiveData, and these are this tree's own values when sender is this tree.
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // The deferred reset uses the agent and data passed to this Tick, because the fields were
        // cleared above. The result computed before the reset is still what Tick returns.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Rewinds the whole tree and sets the context and last-ticked values back to Unknown. Inside a
    /// tick it only sets resetRequest, and Tick then calls it again afterwards.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 does nothing unless Tick0 has run since the last reset. On a fresh tree only the
        // typed fields below change.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }

    /// <summary>
    /// Runs the delegate bound to one action or decorator id and returns its result. The nodes of
    /// this and other trees call it on the tree given as sender.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        // The arguments are stored before dispatch so that a delegate can read them through
        // ActiveID, ActiveStringParameter and ActiveFloatParameter while it runs.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
        case (int)BLBehaviourLibraryDragonLord.ActionType.DragonSeekTarget:
             // Each case uses the same order. When init is true and an init delegate exists, a
             // Running result from it ends the call as Running without calling the tick delegate.
             // Any other result goes on to the tick delegate in the same call. If there is no tick
             // delegate, the sender's active agent is ticked instead.
             if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFDragonSeekTarget != null)
             {
                 result = ATFDragonSeekTarget(sender);
             }
             else
             {
                 // Used when no tick delegate is bound for the id. sender.ActiveAgent must be
                 // non-null here, so the sender has to be inside its own Tick.
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
             if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFStop != null)
             {
                 result = ATFStop(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
             if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFStartAnimation != null)
             {
                 result = ATFStartAnimation(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
             if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFWait != null)
             {
                 result = ATFWait(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir:
             if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFFlyRandomDir != null)
             {
                 result = ATFFlyRandomDir(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.DieEffect:
             if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFDieEffect != null)
             {
                 result = ATFDieEffect(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.NotifyDeath:
             if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFNotifyDeath != null)
             {
                 result = ATFNotifyDeath(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.AdjustExperience:
             if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFAdjustExperience != null)
             {
                 result = ATFAdjustExperience(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Destroy:
             if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFDestroy != null)
             {
                 result = ATFDestroy(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget:
             if (init && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFTeleportToTarget != null)
             {
                 result = ATFTeleportToTarget(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
             if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (ATFAttackWizard != null)
             {
                 result = ATFAttackWizard(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        // Decorator ids share this switch with action ids. C# requires distinct case constants, so
        // the values of DecoratorType and ActionType used here cannot overlap.
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetNotInRange:
             if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (DTFWhileTargetNotInRange != null)
             {
                 result = DTFWhileTargetNotInRange(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetInRange:
             if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (DTFWhileTargetInRange != null)
             {
                 result = DTFWhileTargetInRange(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:
             if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (DTFDuration != null)
             {
                 result = DTFDuration(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileAlive:
             if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (DTFWhileAlive != null)
             {
                 result = DTFWhileAlive(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotCreative:
             if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Running)
             {
                 result = BehaveResult.Running;
             }
             else if (DTFWhileNotCreative != null)
             {
                 result = DTFWhileNotCreative(sender);
             }
             else
             {
                 result = sender.ActiveAgent.Tick(sender);
             }
             break;
        // An id that is not handled here is logged and treated as Failure.
        default:
             Resources.LogError("Tree evaluation error: Invalid ID: " + id);
             result = BehaveResult.Failure;
             break;
        }
        // The arguments are cleared after every dispatch, including the error path, so ActiveID
        // reads -1 again once TickAgent returns.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Calls the reset forward for the id if one is set. Otherwise the reset falls back to the
    /// sender's ActiveAgent.Reset. Unknown ids always use that
    /// fallback.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // The id and arguments are stored first, so a reset delegate can read them just as a tick
        // delegate can in TickAgent.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
        case (int)BLBehaviourLibraryDragonLord.ActionType.DragonSeekTarget:
             // When a reset delegate is bound, only that delegate runs and the method returns at
             // once. The active agent's Reset is not called in that case.
             if (ARFDragonSeekTarget != null)
             {
                 ARFDragonSeekTarget(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
             if (ARFStop != null)
             {
                 ARFStop(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
             if (ARFStartAnimation != null)
             {
                 ARFStartAnimation(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
             if (ARFWait != null)
             {
                 ARFWait(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir:
             if (ARFFlyRandomDir != null)
             {
                 ARFFlyRandomDir(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.DieEffect:
             if (ARFDieEffect != null)
             {
                 ARFDieEffect(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.NotifyDeath:
             if (ARFNotifyDeath != null)
             {
                 ARFNotifyDeath(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.AdjustExperience:
             if (ARFAdjustExperience != null)
             {
                 ARFAdjustExperience(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Destroy:
             if (ARFDestroy != null)
             {
                 ARFDestroy(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget:
             if (ARFTeleportToTarget != null)
             {
                 ARFTeleportToTarget(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
             if (ARFAttackWizard != null)
             {
                 ARFAttackWizard(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetNotInRange:
             if (DRFWhileTargetNotInRange != null)
             {
                 DRFWhileTargetNotInRange(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetInRange:
             if (DRFWhileTargetInRange != null)
             {
                 DRFWhileTargetInRange(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:
             if (DRFDuration != null)
             {
                 DRFDuration(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileAlive:
             if (DRFWhileAlive != null)
             {
                 DRFWhileAlive(sender);
                 activeID = -1;
                 return;
             }
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotCreative:
             if (DRFWhileNotCreative != null)
             {
                 DRFWhileNotCreative(sender);
                 activeID = -1;
                 return;
             }
             break;
        }
        // Reached when the id has no reset delegate, either because its slot is null or because
        // the id is not in the switch. Unlike TickAgent, an unknown id is not logged here.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// SetInitForward, SetTickForward and SetResetForward return false for ids that have no slot
    /// here.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Assigning null empties the slot again, and TickAgent then uses the sender's active agent
        // for that id.
        switch (id)
        {
        case (int)BLBehaviourLibraryDragonLord.ActionType.DragonSeekTarget:
             AIFDragonSeekTarget = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
             AIFStop = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
             AIFStartAnimation = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
             AIFWait = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir:
             AIFFlyRandomDir = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.DieEffect:
             AIFDieEffect = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.NotifyDeath:
             AIFNotifyDeath = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.AdjustExperience:
             AIFAdjustExperience = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Destroy:
             AIFDestroy = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget:
             AIFTeleportToTarget = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
             AIFAttackWizard = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetNotInRange:
             DIFWhileTargetNotInRange = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetInRange:
             DIFWhileTargetInRange = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:
             DIFDuration = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileAlive:
             DIFWhileAlive = init;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotCreative:
             DIFWhileNotCreative = init;
             break;
        default:
             return false;
        }
        return true;
    }

    /// <summary>
    /// Fills the tick slot that TickAgent calls after any init delegate.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
        case (int)BLBehaviourLibraryDragonLord.ActionType.DragonSeekTarget:
             ATFDragonSeekTarget = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
             ATFStop = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
             ATFStartAnimation = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
             ATFWait = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir:
             ATFFlyRandomDir = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.DieEffect:
             ATFDieEffect = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.NotifyDeath:
             ATFNotifyDeath = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.AdjustExperience:
             ATFAdjustExperience = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Destroy:
             ATFDestroy = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget:
             ATFTeleportToTarget = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
             ATFAttackWizard = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetNotInRange:
             DTFWhileTargetNotInRange = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetInRange:
             DTFWhileTargetInRange = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:
             DTFDuration = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileAlive:
             DTFWhileAlive = tick;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotCreative:
             DTFWhileNotCreative = tick;
             break;
        default:
             return false;
        }
        return true;
    }

    /// <summary>
    /// Fills the reset slot that ResetAgent calls in place of the active agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
        case (int)BLBehaviourLibraryDragonLord.ActionType.DragonSeekTarget:
             ARFDragonSeekTarget = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
             ARFStop = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
             ARFStartAnimation = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
             ARFWait = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir:
             ARFFlyRandomDir = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.DieEffect:
             ARFDieEffect = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.NotifyDeath:
             ARFNotifyDeath = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.AdjustExperience:
             ARFAdjustExperience = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.Destroy:
             ARFDestroy = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget:
             ARFTeleportToTarget = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
             ARFAttackWizard = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetNotInRange:
             DRFWhileTargetNotInRange = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetInRange:
             DRFWhileTargetInRange = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:
             DRFDuration = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileAlive:
             DRFWhileAlive = reset;
             break;
        case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotCreative:
             DRFWhileNotCreative = reset;
             break;
        default:
             return false;
        }
        return true;
    }

    /// <summary>
    /// Tries to bind all 16 ids from members of target, passing each id with a name made of the
    /// action or decorator name and the suffix Action or Decorator. Nothing happens when target is
    /// null.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            // The base overload with id and member name is not part of this class, so how a name
            // is matched and what happens when no member exists is decided there.
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.DragonSeekTarget, "DragonSeekTargetAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Stop, "StopAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, "StartAnimationAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Wait, "WaitAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir, "FlyRandomDirAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.DieEffect, "DieEffectAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.NotifyDeath, "NotifyDeathAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.AdjustExperience, "AdjustExperienceAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Destroy, "DestroyAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget, "TeleportToTargetAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard, "AttackWizardAction");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetNotInRange, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileTargetInRange, "WhileTargetInRangeDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration, "DurationDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileAlive, "WhileAliveDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotCreative, "WhileNotCreativeDecorator");
        }
    }

    /// <summary>
    /// Passes each of the 48 delegate slots by ref, together with target, to
    /// Resources.ClearDelegate, so that call can replace the stored delegate. Unlike
    /// ReflectForwards, there is no null check on target here.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget,target);
        Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget,target);
        Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget,target);
        Resources.ClearDelegate<TickForward>(ref AIFStop,target);
        Resources.ClearDelegate<TickForward>(ref ATFStop,target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop,target);
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation,target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation,target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation,target);
        Resources.ClearDelegate<TickForward>(ref AIFWait,target);
        Resources.ClearDelegate<TickForward>(ref ATFWait,target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait,target);
        Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir,target);
        Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir,target);
        Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir,target);
        Resources.ClearDelegate<TickForward>(ref AIFDieEffect,target);
        Resources.ClearDelegate<TickForward>(ref ATFDieEffect,target);
        Resources.ClearDelegate<ResetForward>(ref ARFDieEffect,target);
        Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath,target);
        Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath,target);
        Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath,target);
        Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience,target);
        Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience,target);
        Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience,target);
        Resources.ClearDelegate<TickForward>(ref AIFDestroy,target);
        Resources.ClearDelegate<TickForward>(ref ATFDestroy,target);
        Resources.ClearDelegate<ResetForward>(ref ARFDestroy,target);
        Resources.ClearDelegate<TickForward>(ref AIFTeleportToTarget,target);
        Resources.ClearDelegate<TickForward>(ref ATFTeleportToTarget,target);
        Resources.ClearDelegate<ResetForward>(ref ARFTeleportToTarget,target);
        Resources.ClearDelegate<TickForward>(ref AIFAttackWizard,target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackWizard,target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard,target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange,target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange,target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange,target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange,target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange,target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange,target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration,target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration,target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration,target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileAlive,target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileAlive,target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive,target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative,target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative,target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative,target);
    }
    /// <summary>
    /// idx0 and idx2 are the index of the next child in the two sequences (Tick0 and Tick2). Reset0
    /// and Reset2 set them back to 0.
    /// </summary>
    int idx0;
    /// <summary>
    /// Each rstN becomes true when TickN runs and false when ResetN runs. ResetN returns early
    /// while its flag is false, so resetting a branch that was never ticked skips its ResetAgent or
    /// subtree Reset calls.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    int idx2;
    bool rst2 = false;
    bool rst3 = false;
    bool rst4 = false;
    bool rst5 = false;
    bool rst6 = false;

    /// <summary>
    /// A sequence of Tick1 then Tick6. After a child succeeds it advances one step and returns
    /// Running, so the next child runs on the next Tick and never in the same tick.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        // Component 0 has no reference tree, so activeReferenceTree is null while this node runs.
        SetActiveComponent(0);
        BehaveResult result;
        switch(idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick6(sender);
                break;
        // An idx0 outside 0..1 rewinds the sequence and reports Success.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                // For example, Tick1 succeeds with idx0 = 0, so idx0 becomes 1 and the tree
                // reports Running. Next tick Tick6 succeeds, idx0 becomes 2, Reset0 rewinds
                // everything and the tree reports Success.
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
           // Any child failure rewinds both children and the counter, so the next Tick starts
           // again from Tick1.
           case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
        // Running, and any result other than Success or Failure, leaves idx0 unchanged, so the
        // same child is ticked again next time.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds the root sequence. The rst0 guard makes repeated resets cheap and keeps ResetAgent
    /// from reaching the decorators when nothing was ticked.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0) return;
        idx0=0;
        // Both children are reset whichever one was running. Their own rst flags skip the one that
        // was never entered.
        Reset1(sender);
        Reset6(sender);
        rst0 = false;
    }

    /// <summary>
    /// The decorator with id 30 around the Tick2 sequence. It asks sender.TickAgent for the
    /// decorator's result first and then decides whether and how the child runs.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // init1 is true only on the first tick after a reset, so an init delegate for id 30 can
        // run once per activation.
        BehaveResult result = sender.TickAgent(30, init1, sender, string.Empty, 0f);
        // This setter on the sender also overwrites the sender's LastTicked value with 30.
        sender.LastTickedDecorator = 30;            /* WhileAliveDecorator */
        switch (result)
        {
            case BehaveResult.Success:
                // Decorator Success ticks the child once and passes its Success or Failure upward,
                // after rewinding this whole branch with Reset1.
                BehaveResult comp1 = Tick2(sender);
                switch (comp1)
                {
                    case BehaveResult.Success:
                        Reset1(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset1(sender);
                        return BehaveResult.Failure;
                }
                // init1 drops to false only on paths that return Running, because the other paths
                // call Reset1, which sets it back to true.
                init1 = false;
                return BehaveResult.Running;
            // Decorator Failure is turned into Success on purpose. Returning Failure here would make
            // Tick0 rewind instead of running the wrap-up tree.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
            // Running from the decorator still ticks the child. When the child finishes, Reset2
            // sets idx2 back to 0, so the ref4 and ref5 sequence starts again from ref4 while the
            // decorator keeps returning Running.
            default:
                BehaveResult comp2 = Tick2(sender);
                switch (comp2)
                {
                    case BehaveResult.Success: Reset2(sender); break;
                    case BehaveResult.Failure: Reset2(sender); break;
                }
                init1 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds the decorator with id 30 and its child. The ResetAgent call goes through the sender,
    /// so a bound reset delegate for id 30 or the sender's active agent handles it.
    /// </summary>
    void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1=true;
        // Called before Reset2, so the decorator is reset before its child.
        sender.ResetAgent(30, sender, string.Empty, 0f);            /* WhileAliveDecorator */
        Reset2(sender);
        rst1 = false;
    }


    /// <summary>
    /// A sequence of Tick3 (the decorator with id 32 around ref4) then Tick5 (ref5). Like Tick0, it
    /// advances one child per tick.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result;
        // For example, when Tick3 reports Success because the decorator with id 32 failed, idx2
        // becomes 1 and Tick2 returns Running. The next tick runs ref5 through Tick5.
        switch(idx2)
        {
            case 0:
                result = Tick3(sender);
                break;
            case 1:
                result = Tick5(sender);
                break;
        // An idx2 outside 0..1 rewinds the sequence and reports Success to Tick1.
        default:
            Reset2(sender);
            return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                // When idx2 reaches 2 after ref5 succeeds, Reset2 sets it back to 0 before Success
                // is returned. Tick1 then decides whether this sequence finishes or restarts.
                idx2++;
                if (idx2 >= 2)
                {
                    Reset2(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
           // Failure of either child rewinds this sequence, and Tick1 then passes the failure
           // upward or restarts the sequence.
           case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Sets idx2 back to 0 and rewinds both children. Each child's rst flag skips one that was not
    /// entered.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2) return;
        idx2=0;
        Reset3(sender);
        Reset5(sender);
        rst2 = false;
    }

    /// <summary>
    /// WhileNotCreative decorator (id 32) around tree ref4. It follows the same rules as Tick1:
    /// decorator Failure becomes Success, so the sequence goes on to ref5 when the condition stops
    /// holding.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        // Component 3 has no reference tree, so activeReferenceTree is null while this decorator
        // is evaluated.
        rst3 = true;
        SetActiveComponent(3);
        // init3 follows the same rule as init1: it is true on the first evaluation after Reset3,
        // and false after a tick that returns Running.
        BehaveResult result = sender.TickAgent(32, init3, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 32;            /* WhileNotCreativeDecorator */
        switch (result)
        {
            case BehaveResult.Success:
                // With decorator Success the outcome of ref4 becomes the outcome of this node, and
                // Reset3 rewinds both the decorator and ref4 first.
                BehaveResult comp1 = Tick4(sender);
                switch (comp1)
                {
                    case BehaveResult.Success:
                        Reset3(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                }
                init3 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Success;
            // A child that finishes while the decorator is not Success or Failure only resets ref4,
            // and ref4 starts over on the next tick.
            default:
                BehaveResult comp2 = Tick4(sender);
                switch (comp2)
                {
                    case BehaveResult.Success: Reset4(sender); break;
                    case BehaveResult.Failure: Reset4(sender); break;
                }
                init3 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sets init3 back to true, resets the decorator with id 32 through the sender, and then
    /// rewinds ref4.
    /// </summary>
    void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3=true;
        sender.ResetAgent(32, sender, string.Empty, 0f);            /* WhileNotCreativeDecorator */
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Runs ref4 as a subtree with the sender's agent and data. Any finished result rewinds ref4
    /// before it is reported, so its next run starts from the beginning.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // sender.ActiveAgent and sender.ActiveData are passed on, so the subtree sees the same
        // agent and data as the node that ticked it.
        BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
            case BehaveResult.Success:
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }
            case BehaveResult.Failure:
                {
                    Reset4(sender);
                    return BehaveResult.Failure;
                }
        }
        // Running, or any result other than Success or Failure, leaves ref4 as it is, so it
        // resumes on the next tick.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Calls ref4.Reset only when Tick4 has run since the last reset. It passes the sender's
    /// current agent and data, which are null if the sender is not inside a tick or reset.
    /// </summary>
    void Reset4(Tree sender)
    {
        if (!rst4) return;
        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst4 = false;
    }

    /// <summary>
    /// Runs ref5, the second step of the Tick2 sequence, in the same way as Tick4: it rewinds on
    /// Success or Failure and leaves the subtree as it is on Running.
    /// </summary>
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
            case BehaveResult.Success:
                {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
            case BehaveResult.Failure:
                {
                    Reset5(sender);
                    return BehaveResult.Failure;
                }
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds ref5 only when it has been ticked since its last reset.
    /// </summary>
    void Reset5(Tree sender)
    {
        if (!rst5) return;
        ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst5 = false;
    }


    /// <summary>
    /// Runs ref6, the final step of the root sequence. Its Success makes Tick0 report Success for
    /// the whole tree.
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
            case BehaveResult.Success:
                {
                    Reset6(sender);
                    return BehaveResult.Success;
                }
            case BehaveResult.Failure:
                {
                    Reset6(sender);
                    return BehaveResult.Failure;
                }
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds ref6 only when it has been ticked since its last reset. Reset0 calls this after
    /// Reset1.
    /// </summary>
    void Reset6(Tree sender)
    {
        if (!rst6) return;
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
}

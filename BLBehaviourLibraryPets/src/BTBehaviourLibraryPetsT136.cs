/// <summary>
/// Runs one fixed behaviour tree for an agent, advancing it by one pass per call to Tick. The pass
/// is a Stop action followed by a priority choice between two sequences: one starts the "attack1"
/// animation and attacks, and the other starts "attack2", attacks, and then runs the nested tree
/// ref10 behind an IfRandom decorator. Each node is a TickN/ResetN pair whose progress is kept
/// between calls in the idxN, initN and rstN fields, so a child that returned Running is resumed on
/// the next Tick instead of restarted. Leaves do not act themselves: they call TickAgent and
/// ResetAgent on the sender tree, which routes each action or decorator id to a registered forward
/// delegate or else to the sender's active agent. A Reset that arrives while Tick is running is
/// deferred until that Tick returns.
/// </summary>
public class BTBehaviourLibraryPetsT136 : Behave.Runtime.Tree
{
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress on this tree; TickAgent sets
    /// it back to 0 when it finishes.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Set only for the duration of Tick or Reset and null at all other times, so ActiveAgent and
    /// ActiveData read outside those calls return null.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of the most recent Tick.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running; Reset checks it to decide whether to defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrived during Tick; Tick performs that reset after it has cleared
    /// tickActive.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the most recent TickAgent call, exposed through TickInit; TickAgent does not
    /// clear it afterwards.
    /// </summary>
    private bool init;
    /// <summary>
    /// Each of the six ids has three optional delegates. The AIF/DIF fields are init forwards, run
    /// only on a node's first tick. The ATF/DTF fields are tick forwards, and the ARF/DRF fields
    /// are reset forwards. A null delegate makes TickAgent or ResetAgent fall back to the sender's
    /// active agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFIfRandom;
    private Behave.Runtime.TickForward DTFIfRandom;
    private Behave.Runtime.ResetForward DRFIfRandom;
    /// <summary>
    /// Child of the root sequence to run next: 0 is the Stop leaf and 1 is the priority selector.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN flag is set when node N is ticked and cleared when it is reset. ResetN returns at
    /// once while its flag is false, so resetting a branch that never ran makes no ResetAgent or
    /// reference-tree calls.
    /// </summary>
    private bool rst0;
    private bool rst1;
    /// <summary>
    /// Branch chosen by the priority selector: 3 or 6 once a choice is made, and 0 after a reset.
    /// </summary>
    private int idx2;
    private bool rst2;
    /// <summary>
    /// Step reached in the two-step "attack1" sequence.
    /// </summary>
    private int idx3;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    /// <summary>
    /// Step reached in the three-step "attack2" sequence.
    /// </summary>
    private int idx6;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    
    /// <summary>
    /// Sets the same starting values as the field initialisers below, then calls Core.Init and
    /// Init(agent). Forwards are bound from the agent by reflection only when reflectAgent is true;
    /// otherwise the caller registers them through the Set*Forward methods.
    /// </summary>
    internal BTBehaviourLibraryPetsT136(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        init4 = true;
        init5 = true;
        init7 = true;
        init8 = true;
        init9 = true;
        ref10 = new BTBehaviourLibraryPetsT143();
        Behave.Runtime.Core.Init();
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor, with forwards always bound by reflection.
    /// </summary>
    internal BTBehaviourLibraryPetsT136(Behave.Runtime.IAgent agent)
        : this(agent, true) { }

    /// <summary>
    /// Node id last passed to SetActiveComponent; it is -1 until the first Tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id of the action or decorator being handled by TickAgent or ResetAgent, and -1 outside those
    /// calls.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// While an initN flag is true, the next TickAgent call for leaf N passes init=true, so that
    /// leaf's init forward runs. The leaf clears the flag while it returns Running, and its reset
    /// restores it.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    /// <summary>
    /// Nested tree ticked by node 10. This tree keeps a single instance, so the nested tree's
    /// running state carries over between ticks until Reset10 clears it.
    /// </summary>
    private BTBehaviourLibraryPetsT143 ref10 = new BTBehaviourLibraryPetsT143();

    /// <summary>
    /// Only initialises the runtime core; it neither calls Init(agent) nor binds any forwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT136() { Behave.Runtime.Core.Init(); }
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// The setter casts any int without a range check; Reset returns the context to Unknown.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    public override float Frequency { get { return 3f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Both setters also write lastTicked, so LastTicked holds whichever action or decorator id was
    /// written last. Every leaf and the decorator node write one of them after each TickAgent call.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; }  set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; }  set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "SPIDER/SpiderAttack"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 140; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reports true; assigning a value has no effect.
    /// </summary>
    public override bool Plugged { get { return true; } set { return; } }

    /// <summary>
    /// Only node 10 is a reference node, so ActiveReferenceTree is ref10 while node 10 is the most
    /// recently entered node and null for any other node.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 10: activeReferenceTree = ref10; break;
            default: activeReferenceTree = null; break;
        }
    }
    /// <summary>
    /// The nodes pass the sender given here, not this tree, to TickAgent and ResetAgent. Actions
    /// are therefore routed to whichever tree is the sender. When this tree ticks itself as sender,
    /// the agent and data stored here are what the leaves and ref10 read.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        // One pass over the root sequence; it returns Running if any node on the active path is
        // still running.
        var result =  Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset issued during the pass only set resetRequest. It is carried out here, after
        // tickActive is false, so node state is not cleared partway through a pass.
        if (resetRequest) Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// Clears the progress of every node in this tree and, through the reset forwards or the agent,
    /// of every leaf that had been ticked since its last reset.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Deferred: Tick sees resetRequest and calls Reset again once its pass ends.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 cascades down the whole tree, but only nodes whose rst flag is set do any work.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Leaves call this on their sender tree with their action or decorator id. With init true and
    /// an init forward present, a Failure from that forward ends the call. Any other result from
    /// the init forward falls through to the tick forward in the same call, and without a tick
    /// forward the sender's active agent decides. Example: Stop on its first tick, where AIFStop
    /// returns Success and ATFStop returns Running, gives Running.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        var result = Behave.Runtime.BehaveResult.Success;
        // Published for the duration of the call so a forward or the agent can read them through
        // ActiveID, ActiveStringParameter and ActiveFloatParameter. They are cleared before
        // returning.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Action and decorator ids share one switch, and C# rejects duplicate case values, so
        // these enum members must all have distinct values.
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.Stop:
            {
                if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
                else if (ATFStop != null) result = ATFStop(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            {
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
                else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
            {
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
                else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Attack:
            {
                if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
                else if (ATFAttack != null) result = ATFAttack(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
            {
                if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
                else if (DTFDuration != null) result = DTFDuration(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom:
            {
                if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
                else if (DTFIfRandom != null) result = DTFIfRandom(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            // An id outside the six handled ones is logged and treated as Failure.
            default: { Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break; }
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    /// <summary>
    /// Runs the id's reset forward when one is registered, otherwise calls Reset on the sender's
    /// active agent. Leaf reset methods call this with the same parameters they tick with.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // When a reset forward exists, the method returns here and clears only activeID; the
            // agent's Reset is not called.
            case (int)BLBehaviourLibraryPets.ActionType.Stop: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } else break;
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } else break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } else break;
            case (int)BLBehaviourLibraryPets.ActionType.Attack: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } else break;
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } else break;
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom: if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } else break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Returns true when the id is one of the six handled ids, and false without changing anything
    /// otherwise. Passing null removes the forward, so TickAgent falls back to the agent.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.Stop: AIFStop = init; break;
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: AIFStartAnimation = init; break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
            case (int)BLBehaviourLibraryPets.ActionType.Attack: AIFAttack = init; break;
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration: DIFDuration = init; break;
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom: DIFIfRandom = init; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id rules as SetInitForward; the stored delegate produces the result TickAgent returns
    /// for that id.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.Stop: ATFStop = tick; break;
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: ATFStartAnimation = tick; break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
            case (int)BLBehaviourLibraryPets.ActionType.Attack: ATFAttack = tick; break;
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration: DTFDuration = tick; break;
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom: DTFIfRandom = tick; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id rules as SetInitForward; the stored delegate replaces the agent's Reset in
    /// ResetAgent for that id.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.Stop: ARFStop = reset; break;
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: ARFStartAnimation = reset; break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
            case (int)BLBehaviourLibraryPets.ActionType.Attack: ARFAttack = reset; break;
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration: DRFDuration = reset; break;
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom: DRFIfRandom = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Asks the base class to bind forwards for each of the six ids from members of the target
    /// named by the given strings. A null target binds nothing. The constructor calls this when
    /// reflectAgent is true.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Attack, "AttackAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.Duration, "DurationDecorator");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.IfRandom, "IfRandomDecorator");
        }
    }

    /// <summary>
    /// Passes each of the eighteen forward fields by reference, together with the target, to
    /// Resources.ClearDelegate, covering all three kinds for all six ids.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
    }
    /// <summary>
    /// Root sequence: the Stop leaf, then the priority selector. idx0 survives between ticks, so a
    /// running child is resumed rather than restarted.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        switch (idx0)
        {
            case 0:
            switch (Tick1(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                        // Example: on a fresh pass Stop succeeds, idx0 becomes 1 and idx0 - 1 is
                        // 0. Tick0 then calls itself, taking the case 1 branch, so the selector
                        // runs in the same pass.
                        idx0++;
                        if (idx0 >= 2) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
                        switch (idx0 - 1)
                        {
                            case 0: return Tick0(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                // Any failing child fails the whole sequence and resets it, so the next Tick
                // starts again from Stop.
                case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
            }
            break;
            case 1:
            switch (Tick2(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                        idx0++;
                        if (idx0 >= 2) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
                        switch (idx0 - 1)
                        {
                            case 0: return Tick0(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
            }
            break;
            // Only reached if idx0 is out of range; it is treated as a finished sequence.
            default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets both children and rewinds the sequence to its first step.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }
    /// <summary>
    /// Leaf that sends the Stop action through the sender with no string parameter and 0 as float
    /// parameter.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init1, sender, string.Empty, 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
        // Running keeps init1 false, so the following ticks pass init=false and the init forward
        // runs only once per run of the leaf.
        init1 = result != Behave.Runtime.BehaveResult.Running;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
            case Behave.Runtime.BehaveResult.Failure: { Reset1(sender); return Behave.Runtime.BehaveResult.Failure; }
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores init1 and lets the sender reset the Stop action; the rst1 guard skips this if the
    /// leaf has not been ticked since its last reset.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0f);
        rst1 = false;
    }
    /// <summary>
    /// Priority selector choosing between the "attack1" sequence (node 3) and the "attack2"
    /// sequence (node 6).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        if (init2)
        {
            // The agent is asked for a choice only while init2 is true, that is, on the first tick
            // after a reset. Later ticks keep running the branch already stored in idx2.
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0,1,0,1 }))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx2 = 3; break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx2 = 6; break;
                // With no usable choice the node fails without resetting itself; the root
                // sequence's Reset0 then resets it because rst2 is already set.
                case BLBehaviourLibraryPets.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
                default: return Behave.Runtime.BehaveResult.Failure;
            }
        }
        // Failure stays the result if idx2 holds neither branch id.
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
        switch (idx2)
        {
            case 3: result = Tick3(sender); break;
            case 6: result = Tick6(sender); break;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: { Reset2(sender); return Behave.Runtime.BehaveResult.Success; }
            case Behave.Runtime.BehaveResult.Failure: { Reset2(sender); return Behave.Runtime.BehaveResult.Failure; }
            // Clearing init2 here is what makes the chosen branch stick until it succeeds or
            // fails.
            case Behave.Runtime.BehaveResult.Running: { init2 = false; return Behave.Runtime.BehaveResult.Running; }
            default: return Behave.Runtime.BehaveResult.Failure; 
        }
    }
    /// <summary>
    /// Restores init2 so the next run asks the agent again, and resets both branches; only a branch
    /// that was ticked does any work.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        idx2 = 0;
        Reset3(sender);
        Reset6(sender);
        rst2 = false;
    }
    /// <summary>
    /// Two-step sequence: the StartAnimation leaf with "attack1", then the Attack leaf.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        switch (idx3)
        {
            case 0:
            switch (Tick4(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                        // Example: the animation leaf succeeds, idx3 becomes 1 and the sequence
                        // calls itself, so Attack is ticked in the same pass. When Attack
                        // succeeds, idx3 reaches 2 and the sequence succeeds and resets.
                        idx3++;
                        if (idx3 >= 2) { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
                        switch (idx3 - 1)
                        {
                            case 0: return Tick3(sender);
                            case 1: return Tick3(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
            }
            break;
            case 1:
            switch (Tick5(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                        idx3++;
                        if (idx3 >= 2) { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
                        switch (idx3 - 1)
                        {
                            case 0: return Tick3(sender);
                            case 1: return Tick3(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
            }
            break;
            default: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3) return;
        idx3 = 0;
        Reset4(sender);
        Reset5(sender);
        rst3 = false;
    }
    /// <summary>
    /// Leaf that sends StartAnimation with "attack1" as string parameter, readable through the
    /// sender's ActiveStringParameter during the call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init4, sender, "attack1", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
        init4 = result != Behave.Runtime.BehaveResult.Running;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: { Reset4(sender); return Behave.Runtime.BehaveResult.Success; }
            case Behave.Runtime.BehaveResult.Failure: { Reset4(sender); return Behave.Runtime.BehaveResult.Failure; }
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Passes the same "attack1" parameter so a reset forward sees the same value as the tick did.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "attack1", 0f);
        rst4 = false;
    }
    /// <summary>
    /// Leaf that sends the Attack action with no string parameter and 0 as float parameter.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Attack, init5, sender, string.Empty, 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Attack;
        init5 = result != Behave.Runtime.BehaveResult.Running;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: { Reset5(sender); return Behave.Runtime.BehaveResult.Success; }
            case Behave.Runtime.BehaveResult.Failure: { Reset5(sender); return Behave.Runtime.BehaveResult.Failure; }
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Attack, sender, string.Empty, 0f);
        rst5 = false;
    }
    /// <summary>
    /// Three-step sequence: StartAnimation with "attack2", then Attack, then the IfRandom decorator
    /// wrapping ref10.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        switch (idx6)
        {
            case 0:
            switch (Tick7(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                        idx6++;
                        // Sequence success needs idx6 to reach 3. Example: after Attack succeeds,
                        // idx6 becomes 2 and the sequence calls itself to tick the decorator in
                        // the same pass.
                        if (idx6 >= 3) { Reset6(sender); return Behave.Runtime.BehaveResult.Success; }
                        switch (idx6 - 1)
                        {
                            case 0: return Tick6(sender);
                            case 1: return Tick6(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure: Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
            }
            break;
            case 1:
            switch (Tick8(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                        idx6++;
                        if (idx6 >= 3) { Reset6(sender); return Behave.Runtime.BehaveResult.Success; }
                        switch (idx6 - 1)
                        {
                            case 0: return Tick6(sender);
                            case 1: return Tick6(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure: Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
            }
            break;
            // Last step; its success finishes and resets the sequence.
            case 2:
            switch (Tick9(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                        idx6++;
                        if (idx6 >= 3) { Reset6(sender); return Behave.Runtime.BehaveResult.Success; }
                        switch (idx6 - 1)
                        {
                            case 0: return Tick6(sender);
                            case 1: return Tick6(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure: Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
            }
            break;
            default: Reset6(sender); return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds the sequence and resets all three steps; only steps with their rst flag set do any
    /// work.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6) return;
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        Reset9(sender);
        rst6 = false;
    }
    /// <summary>
    /// Same shape as the "attack1" animation leaf, but passes "attack2" as string parameter.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init7, sender, "attack2", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
        init7 = result != Behave.Runtime.BehaveResult.Running;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: { Reset7(sender); return Behave.Runtime.BehaveResult.Success; }
            case Behave.Runtime.BehaveResult.Failure: { Reset7(sender); return Behave.Runtime.BehaveResult.Failure; }
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "attack2", 0f);
        rst7 = false;
    }
    /// <summary>
    /// Second Attack leaf, with its own init8 and rst8 state separate from node 5.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Attack, init8, sender, string.Empty, 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Attack;
        init8 = result != Behave.Runtime.BehaveResult.Running;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: { Reset8(sender); return Behave.Runtime.BehaveResult.Success; }
            case Behave.Runtime.BehaveResult.Failure: { Reset8(sender); return Behave.Runtime.BehaveResult.Failure; }
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (!rst8) return;
        init8 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Attack, sender, string.Empty, 0f);
        rst8 = false;
    }
    /// <summary>
    /// IfRandom decorator: the sender decides through TickAgent whether the child tree ref10 runs.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        // Passes 0.5 as float parameter. init9 stays true until the decorator or its child first
        // leaves this node Running.
        Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.IfRandom, init9, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.IfRandom;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
            switch (Tick10(sender))
            {
                case Behave.Runtime.BehaveResult.Success: { Reset9(sender); return Behave.Runtime.BehaveResult.Success; }
                case Behave.Runtime.BehaveResult.Failure: { Reset9(sender); return Behave.Runtime.BehaveResult.Failure; }
                default: init9 = false; return Behave.Runtime.BehaveResult.Running;
            }
            // A Failure from the decorator skips the child and reports Success, so the "attack2"
            // sequence still completes.
            case Behave.Runtime.BehaveResult.Failure: Reset9(sender); return Behave.Runtime.BehaveResult.Success;
            // Any other decorator result still ticks the child. If the child finishes, only the
            // child is reset and the node stays Running, so the decorator's own result decides
            // when this node ends.
            default:
            switch (Tick10(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                case Behave.Runtime.BehaveResult.Failure: Reset10(sender); break;
            }
            init9 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores init9, resets the decorator through the sender with the same 0.5 parameter, then
    /// resets the nested tree.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender)
    {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.IfRandom, sender, string.Empty, 0.5f);
        Reset10(sender);
        rst9 = false;
    }
    /// <summary>
    /// Reference node: runs one Tick of the nested tree ref10.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        // Hands on the sender and the sender's ActiveAgent and ActiveData, not this tree's own
        // fields, so the nested tree works on the same agent and data as the caller.
        Behave.Runtime.BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: { Reset10(sender); return Behave.Runtime.BehaveResult.Success; }
            case Behave.Runtime.BehaveResult.Failure: { Reset10(sender); return Behave.Runtime.BehaveResult.Failure; }
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the nested tree with the sender's current ActiveAgent and ActiveData, and only when
    /// node 10 was ticked since its last reset.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender)
    {
        if (!rst10) return;
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
}

/*
 * Two behaviour trees for NPC agents, each a single sequence of library actions built on the
 * Behave.Runtime Tree base class. BTBehaviourLibraryNPCT64 ("NPC/SkeletonFacePlayer") runs Stop,
 * then StartAnimation with "dance", then LookAtTarget. BTBehaviourLibraryNPCT63
 * ("NPC/SkeletonEvade") runs StartAnimation with "run", then EvadeTarget. Tick stores the agent
 * and data, Tick0 picks the current child by idx0, each TickN calls sender.TickAgent with an
 * action id, and TickAgent hands that id to the init and tick delegates bound through the
 * Set*Forward methods or ReflectForwards, falling back to the agent's own Tick. Reset follows the
 * same chain through ResetN and ResetAgent, and a Reset requested during a Tick waits until that
 * Tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT64 : Tree
{
    /// <summary>
    /// Index of the node being evaluated, set by SetActiveComponent; -1 until the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action id currently in TickAgent or ResetAgent; those calls set it back to -1, so ActiveID
    /// reads -1 between actions.
    /// </summary>
    private int activeID = -1;
    private float activeFloatParameter = 0.0f;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Agent and data are held only for the length of a Tick or Reset and set back to null
    /// afterwards, so no references are kept between passes.
    /// </summary>
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    private float lastTickTime = 0.0f;
    /// <summary>
    /// Holds whichever of lastTickedAction or lastTickedDecorator was assigned most recently, as an
    /// int.
    /// </summary>
    private int lastTicked = -1;
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// True only while Tick is running; Reset checks it to decide whether to defer itself.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set by a Reset that arrives during a Tick; Tick checks it after finishing and then performs
    /// the deferred reset.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Init flag of the action currently inside TickAgent, exposed as TickInit.
    /// </summary>
    private bool init = false;

    // Initialization forwards for each action
    private TickForward AIFStop = null;
    private TickForward AIFStartAnimation = null;
    private TickForward AIFLookAtTarget = null;

    // Action forwards for each action
    private TickForward ATFStop = null;
    private TickForward ATFStartAnimation = null;
    private TickForward ATFLookAtTarget = null;

    // Reset forwards for each action
    private ResetForward ARFStop = null;
    private ResetForward ARFStartAnimation = null;
    private ResetForward ARFLookAtTarget = null;

    /// <summary>
    /// Position in the three-step sequence: 0 is Stop, 1 is StartAnimation, 2 is LookAtTarget; 3 or
    /// more means the sequence is complete.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Each initN starts true so the first TickAgent call for step N runs its init delegate; TickN
    /// clears it while that step keeps returning Running.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Each rstN is set when node N is ticked and cleared when it is reset, so ResetN does nothing
    /// for a node not ticked since its last reset.
    /// </summary>
    private bool rst0 = false;
    private bool init2 = true;
    private bool rst1 = false;
    private bool init3 = true;
    private bool rst2 = false;
    private bool rst3 = false;

    /// <summary>
    /// Init(agent) is a base-class call; with reflectAgent true, the agent's own methods are then
    /// bound as forwards by name through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryNPCT64(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest)
        {
        }

        Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT64(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Skips Init and forward binding; until delegates are set, TickAgent and ResetAgent use only
    /// the sender.ActiveAgent fallback.
    /// </summary>
    internal BTBehaviourLibraryNPCT64()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryNPC.ActionType); }
    }

    public override bool TickActive
    {
        get { return tickActive; }
    }

    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }

        set
        {
            activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }

    public override float Frequency
    {
        get { return 1.0f; }
    }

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
        get { return activeAgent; }
    }

    public override object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }

    /// <summary>
    /// Setting the last ticked action also overwrites lastTicked, so LastTicked reports whichever
    /// of action or decorator was set last.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }

        set
        {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Mirrors LastTickedAction: the decorator value also replaces lastTicked.
    /// </summary>
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }

        set
        {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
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

    public override string Name
    {
        get
        {
            return "NPC/SkeletonFacePlayer";
        }
    }

    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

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
        get { return 51; }
    }

    public override bool DebugAvailable
    {
        get { return false; }
    }
    
    public override byte[] AssetData
    {
        get { return null; }
    }

    /// <summary>
    /// Always reports plugged; the setter ignores any assigned value.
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
    /// Records the node index; this tree has no reference subtrees, so every id clears
    /// activeReferenceTree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Runs one evaluation pass and returns the sequence result from Tick0. tickActive is cleared
    /// before the deferred Reset runs, so that Reset executes instead of flagging itself again.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Time stamp from Resources.Time, read back through LastTickTime.
        lastTickTime = Resources.Time;
        BehaveResult treeResult = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return treeResult;
    }

    /// <summary>
    /// When called while a Tick is running, for example from inside a forward delegate, only the
    /// request flag is set and Tick performs the reset once it returns.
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
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Clearing the last action, decorator and context leaves the tree reporting nothing as
        // ticked.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action id to its delegates. Example: id 12 with init true, AIFStartAnimation
    /// returning Success and ATFStartAnimation returning Running gives Running; had
    /// AIFStartAnimation returned Failure, the tick delegate would not run and the result is
    /// Failure. Ids other than 13, 12 and 8 are logged and fail.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 13:
                #line 52 "SkeletonFacePlayer"
                // The init delegate runs only while init is true, which is the first tick of a
                // fresh run; any result other than Failure lets the tick delegate run in the same
                // call.
                if (init && AIFStop != null)
                {
                    if (AIFStop(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else if (ATFStop != null)
                    {
                        result = ATFStop(sender);
                    }
                    else
                    {
                        // With no tick delegate bound, the action is handed to the agent currently
                        // active on sender.
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                else
                {
                    if (ATFStop != null)
                    {
                        result = ATFStop(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            case 12:
                #line 53 "SkeletonFacePlayer"
                if (init && AIFStartAnimation != null)
                {
                    if (AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else if (ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                else
                {
                    if (ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            case 8:
                #line 49 "SkeletonFacePlayer"
                if (init && AIFLookAtTarget != null)
                {
                    if (AIFLookAtTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else if (ATFLookAtTarget != null)
                    {
                        result = ATFLookAtTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                else
                {
                    if (ATFLookAtTarget != null)
                    {
                        result = ATFLookAtTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            default:
                #line 1 "BehaviourBuild"
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
                    
        // Clears per-action state so ActiveID, ActiveStringParameter and ActiveFloatParameter read
        // as idle outside a dispatch.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Resets one action: a bound reset delegate handles it and the method returns early; otherwise
    /// the reset goes to sender.ActiveAgent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 13:
                #line 52 "SkeletonFacePlayer"
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 12:
                #line 53 "SkeletonFacePlayer"
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 8:
                #line 49 "SkeletonFacePlayer"
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }

                break;
        }

        // Reached when the matching reset delegate is null and for any id not listed; unlike
        // TickAgent, unknown ids are not logged here.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores the init delegate for an action id and returns false for ids this tree does not use;
    /// passing null unbinds it.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch(id)
        {
            case 13:
                #line 52 "SkeletonFacePlayer"
                AIFStop = init;
                break;
            case 12:
                #line 53 "SkeletonFacePlayer"
                AIFStartAnimation = init;
                break;
            case 8:
                #line 49 "SkeletonFacePlayer"
                AIFLookAtTarget = init;
                break;
            default:
                #line 1 "BehaviourBuild"
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, for the per-tick delegate.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch(id)
        {
            case 13:
                #line 52 "SkeletonFacePlayer"
                ATFStop = tick;
                break;
            case 12:
                #line 53 "SkeletonFacePlayer"
                ATFStartAnimation = tick;
                break;
            case 8:
                #line 49 "SkeletonFacePlayer"
                ATFLookAtTarget = tick;
                break;
            default:
                #line 1 "BehaviourBuild"
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, for the reset delegate.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch(id)
        {
            case 13:
                #line 52 "SkeletonFacePlayer"
                ARFStop = reset;
                break;
            case 12:
                #line 53 "SkeletonFacePlayer"
                ARFStartAnimation = reset;
                break;
            case 8:
                #line 49 "SkeletonFacePlayer"
                ARFLookAtTarget = reset;
                break;
            default:
                #line 1 "BehaviourBuild"
                return false;
        }

        return true;
    }

    /// <summary>
    /// Binds each action by method name on target through the overload taking an id and a name; the
    /// ids match the TickAgent cases. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 13, "StopAction");
            ReflectForwards(target, 12, "StartAnimationAction");
            ReflectForwards(target, 8, "LookAtTargetAction");
        }
    }

    /// <summary>
    /// Asks Resources.ClearDelegate to clear all nine delegates, the init, tick and reset forwards
    /// of the three actions, with respect to target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Resources.ClearDelegate(ref ARFLookAtTarget, target);
    }

    /// <summary>
    /// Sequence node: ticks the child at idx0; on Success it advances and, through a recursive
    /// Tick0, ticks the next child in the same pass; Failure resets the sequence and fails; Running
    /// is returned with idx0 kept. Example: Stop succeeds, idx0 becomes 1, Tick0 ticks
    /// StartAnimation, which returns Running, so the pass returns Running and the next Tick resumes
    /// StartAnimation with init2 false.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the sequence as ticked so Reset0 will act.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                {
                    result = Tick1(sender);
                    break;
                }

            case 1:
                {
                    result = Tick2(sender);
                    break;
                }

            case 2:
                {
                    result = Tick3(sender);
                    break;
                }

            // An idx0 past the last child resets the sequence and reports success.
            default:
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
        }

        switch (result)
        {
            case BehaveResult.Success:
                {
                    idx0++;
                    // After the third child succeeds, idx0 is 3: the sequence has succeeded and is
                    // reset so the next pass starts again with Stop.
                    if (idx0 >= 3)
                    {
                        Reset0(sender);
                        return BehaveResult.Success;
                    }
                    else
                    {
                        // Recursion depth is at most three, because idx0 only grows until Reset0
                        // sets it back to 0.
                        switch (idx0 - 1)
                        {
                            case 0:
                                {
                                    return Tick0(sender);
                                }

                            case 1:
                                {
                                    return Tick0(sender);
                                }
                        }
                    }

                    return BehaveResult.Running;
                }

            case BehaveResult.Failure:
                {
                    // Sets idx0 back to 0 so the next pass starts with Stop; a child that
                    // succeeded or failed has already reset itself.
                    Reset0(sender);
                    return BehaveResult.Failure;
                }
            default:
                {
                    // Running, or any other result, passes up unchanged and idx0 stays on the same
                    // child.
                    return result;
                }
        }
    }

    /// <summary>
    /// Rewinds to the first child and resets each one; the rstN guards mean ResetAgent runs only
    /// for a child ticked and not yet reset, such as one left Running.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        rst0 = false;
    }

    /// <summary>
    /// Leaf for Stop, action id 13, with no string or float parameter; the id is also recorded on
    /// sender as the last ticked action.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(13, init1, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 13;
        // init1 becomes true after Success or Failure so a later run calls the init delegate
        // again, and false while Running so resumed ticks skip it.
        init1 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init1 and passes the reset to sender.ResetAgent with the same parameters the tick
    /// used.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }

        init1 = true;
        sender.ResetAgent(13, sender, string.Empty, 0.0f);
        rst1 = false;
    }

    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // "dance" reaches the action as ActiveStringParameter for the duration of the call.
        BehaveResult result = sender.TickAgent(12, init2, sender, "dance", 0.0f);
        sender.LastTickedAction = 12;
        init2 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Uses the same "dance" parameter as Tick2, so a reset delegate sees the value its tick saw.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }

        init2 = true;
        sender.ResetAgent(12, sender, "dance", 0.0f);
        rst2 = false;
    }

    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // Final step: LookAtTarget, action id 8; its Success completes the sequence.
        BehaveResult result = sender.TickAgent(8, init3, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 8;
        init3 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }

        init3 = true;
        sender.ResetAgent(8, sender, string.Empty, 0.0f);
        rst3 = false;
    }
}

/// <summary>
/// Two-step sequence "NPC/SkeletonEvade": StartAnimation with "run", then EvadeTarget, using the
/// same delegate, tick and reset scheme as BTBehaviourLibraryNPCT64.
/// </summary>
public class BTBehaviourLibraryNPCT63 : Tree
{
    private int activeComponent = -1;
    private int activeID = -1;
    private float activeFloatParameter = 0.0f;
    private string activeStringParameter = string.Empty;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    private float lastTickTime = 0.0f;
    private int lastTicked = -1;
    /// <summary>
    /// Context, last action and last decorator return to Unknown on each Reset.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// True only during Tick; makes Reset defer itself through resetRequest.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    private bool init = false;

    // Initialization forwards for each action
    private TickForward AIFStartAnimation = null;
    private TickForward AIFEvadeTarget = null;

    // Action forwards for each action
    private TickForward ATFStartAnimation = null;
    private TickForward ATFEvadeTarget = null;

    // Reset forwards for each action
    private ResetForward ARFStartAnimation = null;
    private ResetForward ARFEvadeTarget = null;

    /// <summary>
    /// 0 is StartAnimation, 1 is EvadeTarget; 2 or more means the sequence is complete.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// initN is true before a step's first tick and after it finishes, false while it is Running.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// rstN marks node N as ticked since its last reset, gating ResetN.
    /// </summary>
    private bool rst0 = false;
    private bool init2 = true;
    private bool rst1 = false;
    private bool rst2 = false;

    /// <summary>
    /// Binds the agent's methods by name when reflectAgent is true, after the base Init(agent).
    /// </summary>
    internal BTBehaviourLibraryNPCT63(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest)
        {
        }

        Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryNPCT63(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Leaves forwards unbound, so actions fall back to sender.ActiveAgent until delegates are set.
    /// </summary>
    internal BTBehaviourLibraryNPCT63()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryNPC.ActionType); }
    }

    public override bool TickActive
    {
        get { return tickActive; }
    }

    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }

        set
        {
            activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }

    public override float Frequency
    {
        get { return 1.0f; }
    }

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
        get { return activeAgent; }
    }

    public override object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }

    /// <summary>
    /// Also overwrites lastTicked with the action value.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }

        set
        {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Also overwrites lastTicked with the decorator value.
    /// </summary>
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }

        set
        {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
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

    public override string Name
    {
        get
        {
            return "NPC/SkeletonEvade";
        }
    }

    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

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
        get { return 46; }
    }

    public override bool DebugAvailable
    {
        get { return false; }
    }
    
    public override byte[] AssetData
    {
        get { return null; }
    }

    /// <summary>
    /// Always plugged; assignments are ignored.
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
    /// No reference subtrees here either, so activeReferenceTree is always cleared.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// One evaluation pass; a Reset requested during the pass runs after tickActive is cleared,
    /// with the same agent, sender and data.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult treeResult = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return treeResult;
    }

    /// <summary>
    /// Deferred while ticking; otherwise rewinds the sequence through Reset0 and clears the
    /// last-ticked and context state.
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
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches ids 12 (StartAnimation) and 7 (EvadeTarget); any other id is logged and fails.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 12:
                #line 59 "SkeletonEvade"
                // Init delegate only on a fresh run; a Failure from it skips the tick delegate and
                // fails the action.
                if (init && AIFStartAnimation != null)
                {
                    if (AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else if (ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation(sender);
                    }
                    else
                    {
                        // Falls back to the agent active on sender when no tick delegate is bound.
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                else
                {
                    if (ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            case 7:
                #line 55 "SkeletonEvade"
                if (init && AIFEvadeTarget != null)
                {
                    if (AIFEvadeTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else if (ATFEvadeTarget != null)
                    {
                        result = ATFEvadeTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                else
                {
                    if (ATFEvadeTarget != null)
                    {
                        result = ATFEvadeTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            default:
                #line 1 "BehaviourBuild"
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
                    
        // Clears per-action state so it reads as idle outside a dispatch.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// A bound reset delegate handles the reset and returns early; otherwise, including for unknown
    /// ids, the reset goes to sender.ActiveAgent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 12:
                #line 59 "SkeletonEvade"
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 7:
                #line 55 "SkeletonEvade"
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }

                break;
        }

        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Returns false for any id other than 12 or 7, so the caller can tell nothing was bound.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch(id)
        {
            case 12:
                #line 59 "SkeletonEvade"
                AIFStartAnimation = init;
                break;
            case 7:
                #line 55 "SkeletonEvade"
                AIFEvadeTarget = init;
                break;
            default:
                #line 1 "BehaviourBuild"
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same id mapping, for the per-tick delegate.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch(id)
        {
            case 12:
                #line 59 "SkeletonEvade"
                ATFStartAnimation = tick;
                break;
            case 7:
                #line 55 "SkeletonEvade"
                ATFEvadeTarget = tick;
                break;
            default:
                #line 1 "BehaviourBuild"
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same id mapping, for the reset delegate.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch(id)
        {
            case 12:
                #line 59 "SkeletonEvade"
                ARFStartAnimation = reset;
                break;
            case 7:
                #line 55 "SkeletonEvade"
                ARFEvadeTarget = reset;
                break;
            default:
                #line 1 "BehaviourBuild"
                return false;
        }

        return true;
    }

    /// <summary>
    /// Binds the two actions by method name on target; a null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 12, "StartAnimationAction");
            ReflectForwards(target, 7, "EvadeTargetAction");
        }
    }

    /// <summary>
    /// Clears the six delegates, init, tick and reset for both actions, with respect to target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
    }

    /// <summary>
    /// Unlike BTBehaviourLibraryNPCT64's Tick0, a successful first child does not tick the next one
    /// in the same pass: the pass returns Running. Example: StartAnimation with "run" succeeds,
    /// idx0 becomes 1, Running is returned, and the next Tick starts EvadeTarget with init2 true.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                {
                    result = Tick1(sender);
                    break;
                }

            case 1:
                {
                    result = Tick2(sender);
                    break;
                }

            // An idx0 past the last child resets and reports success.
            default:
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
        }

        switch (result)
        {
            case BehaveResult.Success:
                {
                    idx0++;
                    // idx0 reaches 2 only after EvadeTarget succeeds, completing the sequence and
                    // rewinding it.
                    if (idx0 >= 2)
                    {
                        Reset0(sender);
                        return BehaveResult.Success;
                    }

                    return BehaveResult.Running;
                }

            case BehaveResult.Failure:
                {
                    // Rewinds to StartAnimation; the failed child has already reset itself.
                    Reset0(sender);
                    return BehaveResult.Failure;
                }
            default:
                {
                    // Running passes up unchanged and idx0 stays, so the same child resumes next
                    // pass.
                    return result;
                }
        }
    }

    /// <summary>
    /// Rewinds idx0 and resets only the children whose rst flag shows they were ticked since their
    /// last reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    /// <summary>
    /// Leaf for StartAnimation, action id 12, with "run" as its string parameter.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(12, init1, sender, "run", 0.0f);
        sender.LastTickedAction = 12;
        // Kept false only while Running, so the init delegate runs once per run of the action.
        init1 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init1 and resets the action with the same "run" parameter the tick used.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }

        init1 = true;
        sender.ResetAgent(12, sender, "run", 0.0f);
        rst1 = false;
    }

    /// <summary>
    /// Leaf for EvadeTarget, action id 7, with no parameters; its Success completes the sequence.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(7, init2, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 7;
        // Same init rule as Tick1: false only while the action is still Running.
        init2 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init2 and passes the reset to sender.ResetAgent for id 7.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }

        init2 = true;
        sender.ResetAgent(7, sender, string.Empty, 0.0f);
        rst2 = false;
    }
}

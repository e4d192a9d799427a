/*
 * Runs a fixed sequence of actions for an agent as a behaviour tree, named "NPC/VikingDeath". Tick
 * drives Tick0, a sequence that steps through ten action leaves in a set order and reports Running
 * until the last leaf succeeds. Each leaf calls the sender's TickAgent with an action ID.
 * TickAgent dispatches to delegates bound through SetInitForward, SetTickForward, SetResetForward
 * or ReflectForwards, or else to the sender's ActiveAgent. Per-node init and rst flags record
 * which nodes are mid-run and which need resetting, and Reset0 clears them all on completion, on
 * failure or on an outside Reset. A Reset that arrives while Tick is running waits until Tick has
 * finished.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT84 : Tree
{
    /// <summary>
    /// Holds the float parameter of the node now being ticked or reset. TickAgent sets it on entry
    /// and sets it back to 0 before it returns.
    /// </summary>
    float activeFloatParameter;
    /// <summary>
    /// activeAgent and activeData are non-null only while Tick or Reset runs, because both methods
    /// set them on entry and null them on exit.
    /// </summary>
    IAgent activeAgent;
    object activeData;
    Tree activeReferenceTree;
    /// <summary>
    /// Stamped from Resources.Time at the start of every Tick, before any node runs.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Mirrors, as an int, whichever of LastTickedAction or LastTickedDecorator was set most
    /// recently.
    /// </summary>
    int lastTicked;
    /// <summary>
    /// Stays at -1 until SetActiveComponent first runs. After that it keeps the last index: 0 for
    /// the sequence, 1 to 10 for the leaves.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Is -1 whenever no TickAgent or ResetAgent call is in progress.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// True only inside Tick. Reset reads it so that a reset arriving mid-tick is put off instead
    /// of tearing down Tick0 while it runs.
    /// </summary>
    bool tickActive;
    /// <summary>
    /// Set by Reset when it is called during a tick. Tick checks it after the sequence returns and
    /// performs the reset then.
    /// </summary>
    bool resetRequest;
    /// <summary>
    /// The init flag of the most recent TickAgent call, exposed through TickInit. Forward delegates
    /// can use it to tell a node's first tick from a later one.
    /// </summary>
    bool init;
    /// <summary>
    /// initN is true when leaf N's next tick is its first since start or reset. The leaf sets it
    /// false after returning Running and back to true when it finishes or is reset. TickAgent calls
    /// the init forward only when it is true.
    /// </summary>
    bool init1 = true;
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    bool init5 = true;
    bool init6 = true;
    bool init7 = true;
    bool init8 = true;
    bool init9 = true;
    bool init10 = true;
    /// <summary>
    /// Each action has three delegates. The AIF init forward runs only on a node's first tick. The
    /// ATF tick forward runs on every tick in place of the agent. The ARF reset forward runs in
    /// place of the agent's reset. A null delegate means the agent handles that step.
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
    /// <summary>
    /// Index of the sequence child to tick next, from 0 to 9. It reaches 10 only on the step that
    /// completes the sequence, which resets it to 0.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// rstN is true once node N has been ticked since its last reset. ResetN does its work only
    /// then, so repeated resets cost nothing and do not call ResetAgent twice.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    bool rst2 = false;
    bool rst3 = false;
    bool rst4 = false;
    bool rst5 = false;
    bool rst6 = false;
    bool rst7 = false;
    bool rst8 = false;
    bool rst9 = false;
    bool rst10 = false;
    /// <summary>
    /// Initializes the core and binds the tree to the agent through base.Init. When reflectAgent is
    /// true it also binds the agent's attributed forward methods to this tree's delegates.
    /// </summary>
    internal BTBehaviourLibraryNPCT84(IAgent agent, bool reflectAgent)
        : base()
    {
        Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Same as the two-argument constructor, with reflection of the agent's forwards turned on.
    /// </summary>
    internal BTBehaviourLibraryNPCT84(IAgent agent)
        : this(agent, true)
    {
    }
    /// <summary>
    /// Calls only Core.Init. It skips base.Init and ReflectForwards, so no agent is bound and no
    /// delegates are set here.
    /// </summary>
    internal BTBehaviourLibraryNPCT84()
        : base()
    {
        Core.Init();
    }
    /// <summary>
    /// Tells the runtime which enum the action IDs in TickAgent, ResetAgent and the Set*Forward
    /// methods belong to.
    /// </summary>
    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryNPC.ActionType);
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
    /// Stored as the library's ContextType but exposed as an int. Reset sets it back to Unknown.
    /// </summary>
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
        get
        {
            return 1f;
        }
    }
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
    /// Setting this also updates lastTicked, so LastTicked reports the action. Each leaf sets it on
    /// the sender right after its TickAgent call returns.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Works like LastTickedAction but for decorators. Within this class only Reset writes the
    /// field, setting it back to Unknown.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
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
    /// <summary>
    /// ToString returns this same name.
    /// </summary>
    public override string Name
    {
        get
        {
            return "NPC/VikingDeath";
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
    public override int DataSize
    {
        get
        {
            return 77;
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
    /// Used by the debugger to display the corresponding component in the editor.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 0:
                activeReferenceTree = null;
                break;
            default:
                activeReferenceTree = null;
                break;
        }

    }
    /// <summary>
    /// The update method for the root node class.Override this and provide the root node game logic to be called each tick.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Marks the tick as running. A Reset called from inside the sequence, for example by a
        // forward delegate, is then queued rather than run in the middle of Tick0.
        tickActive = true;

        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        // Each call moves the sequence forward by at most one child. The result stays Running
        // until the tenth child succeeds or any child fails.
        BehaveResult result = Tick0(sender);
        // Cleared before the deferred reset so that only Reset's own assignments are in force
        // while it runs.
        activeData = null;
        activeAgent = null;

        tickActive = false;
        // The deferred reset runs after tickActive is false. If it ran earlier, Reset would just
        // queue itself again.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Resets the node (including the tree). Notifies all agents and nodes to reset and restart the tree. Invokes any and all reset forwards.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Defers the reset when Tick is on the stack; Tick performs it once Tick0 has returned.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 does nothing unless the sequence has been ticked since its last reset, so a
        // second Reset in a row only clears the fields below.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Clearing these after Reset0 means any values that leaf resets set through
        // LastTickedAction are wiped as well.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }
    /// <summary>
    /// The tick for all action and decorator nodes.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // For each known action ID, a failing init forward on a first tick fails the node at once.
        // Otherwise a bound tick forward supplies the result, and with no tick forward the
        // sender's ActiveAgent is ticked. An init forward that returns Success or Running does not
        // end the node. Example: id 16, init true, AIFWait returns Success and ATFWait is null, so
        // the result is whatever sender.ActiveAgent.Tick returns.
        switch (id)
        {
            case 5:
                if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFDestroy != null)
                {
                    result = ATFDestroy(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 6:
                if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 9:
                if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 12:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 13:
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFStop != null)
                {
                    result = ATFStop(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 16:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFWait != null)
                {
                    result = ATFWait(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 1:
                if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFAdjustExperience != null)
                {
                    result = ATFAdjustExperience(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            default:
                // Any ID other than 1, 5, 6, 9, 12, 13 or 16 logs an error and fails the node,
                // which in turn fails and resets the whole sequence.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // Restores the idle values so that ActiveID, ActiveStringParameter and
        // ActiveFloatParameter read as empty between calls.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    /// <summary>
    /// The reset for all action and decorator nodes.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // When a reset forward is bound, it replaces the agent's reset and the method returns
        // early. With no forward bound, or for an unknown ID, control falls through to the agent's
        // Reset below.
        switch (id)
        {
            case 5:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 6:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 9:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 12:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 13:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 16:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 1:
                if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
        }

        // Reached only when no reset forward handled the ID. The sender's ActiveAgent does the
        // reset.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Assigns a delegate as the Tick Init Forward for a specified action or decorator node ID. Returns true if the assignment was successful.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Accepts only the seven action IDs used by this tree, and passing null clears that
        // binding. Any other ID changes nothing and returns false.
        switch (id)
        {
            case 5:
                AIFDestroy = init;
                break;
            case 6:
                AIFDieEffect = init;
                break;
            case 9:
                AIFNotifyDeath = init;
                break;
            case 12:
                AIFStartAnimation = init;
                break;
            case 13:
                AIFStop = init;
                break;
            case 16:
                AIFWait = init;
                break;
            case 1:
                AIFAdjustExperience = init;
                break;
            default:
                return false;
        }

        return true;
    }
    /// <summary>
    /// Assigns a delegate as the Tick Forward for a specified action or decorator node ID. Returns true if the assignment was successful.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Uses the same ID set as SetInitForward. A bound tick forward takes the place of the
        // agent's Tick for that action.
        switch (id)
        {
            case 5:
                ATFDestroy = tick;
                break;
            case 6:
                ATFDieEffect = tick;
                break;
            case 9:
                ATFNotifyDeath = tick;
                break;
            case 12:
                ATFStartAnimation = tick;
                break;
            case 13:
                ATFStop = tick;
                break;
            case 16:
                ATFWait = tick;
                break;
            case 1:
                ATFAdjustExperience = tick;
                break;
            default:
                return false;
        }

        return true;
    }
    /// <summary>
    /// Assigns a delegate as the Reset Forward for a specified action or decorator node ID. Returns true if the assignment was successful.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Uses the same ID set as SetInitForward. A bound reset forward takes the place of the
        // agent's Reset in ResetAgent.
        switch (id)
        {
            case 5:
                ARFDestroy = reset;
                break;
            case 6:
                ARFDieEffect = reset;
                break;
            case 9:
                ARFNotifyDeath = reset;
                break;
            case 12:
                ARFStartAnimation = reset;
                break;
            case 13:
                ARFStop = reset;
                break;
            case 16:
                ARFWait = reset;
                break;
            case 1:
                ARFAdjustExperience = reset;
                break;
            default:
                return false;
        }

        return true;
    }
    /// <summary>
    /// Finds all llibrary node Tick and Reset Forward methods defined in the target object (using attributes) and assigns them to local delegates.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing, which leaves every delegate as it was.
        if (target == null)
        {
            return;
        }
        // Each call pairs an action ID with a name string given to the base lookup. These pairings
        // must match the IDs handled in TickAgent, ResetAgent and the Set*Forward methods, or
        // reflected methods land on the wrong action.
        base.ReflectForwards(target, 13, "StopAction");
        base.ReflectForwards(target, 12, "StartAnimationAction");
        base.ReflectForwards(target, 16, "WaitAction");
        base.ReflectForwards(target, 6, "DieEffectAction");
        base.ReflectForwards(target, 9, "NotifyDeathAction");
        base.ReflectForwards(target, 1, "AdjustExperienceAction");
        base.ReflectForwards(target, 5, "DestroyAction");

    }
    /// <summary>
    /// Removes all Tick and Reset Forward delegates that have been defined in the target object (that is, delegates that are currently pointing at methods of an object).
    /// </summary>
    public override void ResetForwards(object target)
    {
        // Passes each of the 21 delegates, three per action, to Resources.ClearDelegate by
        // reference together with the target.
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFDieEffect, target);
        Resources.ClearDelegate(ref ATFDieEffect, target);
        Resources.ClearDelegate(ref ARFDieEffect, target);
        Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Resources.ClearDelegate(ref ATFNotifyDeath, target);
        Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Resources.ClearDelegate(ref AIFAdjustExperience, target);
        Resources.ClearDelegate(ref ATFAdjustExperience, target);
        Resources.ClearDelegate(ref ARFAdjustExperience, target);
        Resources.ClearDelegate(ref AIFDestroy, target);
        Resources.ClearDelegate(ref ATFDestroy, target);
        Resources.ClearDelegate(ref ARFDestroy, target);
    }
    /// <summary>
    /// Tick for nodes of type Node6
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        // Marks the sequence as ticked so that Reset0 knows it has work to do.
        rst0 = true;
        SetActiveComponent(0);
            // Children run in idx0 order: 0 Stop, 1 NotifyDeath, 2 AdjustExperience, 3
            // StartAnimation with "die", 4 Wait with 1, 5 StartAnimation with "idledie", 6 Wait
            // with 1, 7 DieEffect, 8 Wait with 1, 9 Destroy.
            switch (idx0)
            {
                case 0:
                    BehaveResult result1_2 = Tick1(sender);
                    if (result1_2 != BehaveResult.Running)
                    {
                        if (result1_2 == BehaveResult.Success)
                        {
                            // On success, idx0 is incremented and Running is returned instead of
                            // ticking the next child. Ten children that each succeed at once
                            // therefore take ten Tick calls. On the tenth, idx0 reaches 10, the
                            // sequence resets and Success is returned.
                            idx0++;
                            if (idx0 >= 10)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            // A failing child resets the whole sequence. The next Tick then
                            // restarts at child 0 with every init flag true.
                            Reset0(sender);
                            return BehaveResult.Failure;
                        }
                    }
                    // Running leaves idx0 unchanged, so the next Tick resumes this same child with
                    // its init flag false.
                    break;
                case 1:
                    BehaveResult result2_2 = Tick3(sender);
                    if (result2_2 != BehaveResult.Running)
                    {
                        if (result2_2 == BehaveResult.Success)
                        {
                            idx0++;
                            if (idx0 >= 10)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset0(sender);
                            return BehaveResult.Failure;
                        }
                    }
                    break;
                case 2:
                    BehaveResult result3_2 = Tick4(sender);
                    if (result3_2 != BehaveResult.Running)
                    {
                        if (result3_2 == BehaveResult.Success)
                        {
                            idx0++;
                            if (idx0 >= 10)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset0(sender);
                            return BehaveResult.Failure;
                        }
                    }
                    break;
                case 3:
                    BehaveResult result4_2 = Tick9(sender);
                    if (result4_2 != BehaveResult.Running)
                    {
                        if (result4_2 == BehaveResult.Success)
                        {
                            idx0++;
                            if (idx0 >= 10)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset0(sender);
                            return BehaveResult.Failure;
                        }
                    }
                    break;
                case 4:
                    BehaveResult result5_2 = Tick8(sender);
                    if (result5_2 != BehaveResult.Running)
                    {
                        if (result5_2 == BehaveResult.Success)
                        {
                            idx0++;
                            if (idx0 >= 10)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset0(sender);
                            return BehaveResult.Failure;
                        }
                    }
                    break;
                case 5:
                    BehaveResult result6_2 = Tick7(sender);
                    if (result6_2 != BehaveResult.Running)
                    {
                        if (result6_2 == BehaveResult.Success)
                        {
                            idx0++;
                            if (idx0 >= 10)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset0(sender);
                            return BehaveResult.Failure;
                        }
                    }
                    break;
                case 6:
                    BehaveResult result7_2 = Tick5(sender);
                    if (result7_2 != BehaveResult.Running)
                    {
                        if (result7_2 == BehaveResult.Success)
                        {
                            idx0++;
                            if (idx0 >= 10)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset0(sender);
                            return BehaveResult.Failure;
                        }
                    }
                    break;
                case 7:
                    BehaveResult result8_2 = Tick2(sender);
                    if (result8_2 != BehaveResult.Running)
                    {
                        if (result8_2 == BehaveResult.Success)
                        {
                            idx0++;
                            if (idx0 >= 10)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset0(sender);
                            return BehaveResult.Failure;
                        }
                    }
                    break;
                case 8:
                    BehaveResult result9_2 = Tick10(sender);
                    if (result9_2 != BehaveResult.Running)
                    {
                        if (result9_2 == BehaveResult.Success)
                        {
                            idx0++;
                            if (idx0 >= 10)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset0(sender);
                            return BehaveResult.Failure;
                        }
                    }
                    break;
                case 9:
                    BehaveResult result10_2 = Tick6(sender);
                    if (result10_2 != BehaveResult.Running)
                    {
                        if (result10_2 == BehaveResult.Success)
                        {
                            idx0++;
                            if (idx0 >= 10)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset0(sender);
                            return BehaveResult.Failure;
                        }
                    }
                    break;
                default:
                    // An idx0 outside 0 to 9 resets the sequence and reports Success without
                    // ticking any child.
                    Reset0(sender);
                    return BehaveResult.Success;
            }
            return BehaveResult.Running;
    }
    void Reset0(Tree sender)
    {
        if (!(rst0))
        {
            return;
        }
        // Children are reset in the same order they run. Each ResetN calls ResetAgent only if that
        // child was ticked since its last reset.
        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        Reset4(sender);
        Reset9(sender);
        Reset8(sender);
        Reset7(sender);
        Reset5(sender);
        Reset2(sender);
        Reset10(sender);
        Reset6(sender);
        // Cleared last, so a second Reset0 before the next tick returns at once.
        rst0 = false;
    }
    BehaveResult Tick1(Tree sender)
    {
        // Marks this leaf as ticked so that Reset1 will call ResetAgent for it.
        rst1 = true;
        SetActiveComponent(1);
        // Dispatches through the sender's TickAgent with the Stop action ID. init1 decides whether
        // the init forward runs.
        BehaveResult tickResult = sender.TickAgent(13, init1, sender, string.Empty, 0f);
        sender.LastTickedAction = 13;
        // Only a Running result makes the next tick a continuation. Success or Failure leaves
        // init1 true.
        init1 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            // A finished leaf resets itself at once, which sends ResetAgent for action 13 before
            // the sequence moves on or fails.
            Reset1(sender);
            return BehaveResult.Success;
        }
        if (tickResult == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset1(Tree sender)
    {
        if (!(rst1))
        {
            return;
        }
        // Setting init1 back to true makes the next tick of this leaf run the init forward again.
        init1 = true;
        sender.ResetAgent(13, sender, string.Empty, 0f);
        rst1 = false;
    }
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // Dispatches the DieEffect action with no string or float parameter. It follows the same
        // pattern as Tick1.
        BehaveResult tickResult = sender.TickAgent(6, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 6;
        init2 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (tickResult == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset2(Tree sender)
    {
        if (!(rst2))
        {
            return;
        }
        // Resets init2 and sends the DieEffect reset through the sender.
        init2 = true;
        sender.ResetAgent(6, sender, string.Empty, 0f);
        rst2 = false;
    }
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // Dispatches the NotifyDeath action, which is the second child in the sequence.
        BehaveResult tickResult = sender.TickAgent(9, init3, sender, string.Empty, 0f);
        sender.LastTickedAction = 9;
        init3 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if (tickResult == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset3(Tree sender)
    {
        if (!(rst3))
        {
            return;
        }
        // Resets init3 and sends the NotifyDeath reset through the sender.
        init3 = true;
        sender.ResetAgent(9, sender, string.Empty, 0f);
        rst3 = false;
    }
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // Dispatches the AdjustExperience action, which is the third child in the sequence.
        BehaveResult tickResult = sender.TickAgent(1, init4, sender, string.Empty, 0f);
        sender.LastTickedAction = 1;
        init4 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if (tickResult == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset4(Tree sender)
    {
        if (!(rst4))
        {
            return;
        }
        // Resets init4 and sends the AdjustExperience reset through the sender.
        init4 = true;
        sender.ResetAgent(1, sender, string.Empty, 0f);
        rst4 = false;
    }
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        // Dispatches the Wait action with float parameter 1. Tick8 and Tick10 dispatch the same
        // action, but each keeps its own init and rst flags, so the three uses do not share state.
        BehaveResult tickResult = sender.TickAgent(16, init5, sender, string.Empty, 1f);
        sender.LastTickedAction = 16;
        init5 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        if (tickResult == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset5(Tree sender)
    {
        if (!(rst5))
        {
            return;
        }
        init5 = true;
        // The reset passes the same float parameter as the tick, so a reset forward sees the
        // values of the node it is resetting.
        sender.ResetAgent(16, sender, string.Empty, 1f);
        rst5 = false;
    }
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        // Dispatches the Destroy action, which is the last child. Its success completes the
        // sequence.
        BehaveResult tickResult = sender.TickAgent(5, init6, sender, string.Empty, 0f);
        sender.LastTickedAction = 5;
        init6 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if (tickResult == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset6(Tree sender)
    {
        if (!(rst6))
        {
            return;
        }
        // Resets init6 and sends the Destroy reset through the sender.
        init6 = true;
        sender.ResetAgent(5, sender, string.Empty, 0f);
        rst6 = false;
    }
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        // Dispatches StartAnimation with the string parameter "idledie". A forward can read it
        // through ActiveStringParameter during the call.
        BehaveResult tickResult = sender.TickAgent(12, init7, sender, "idledie", 0f);
        sender.LastTickedAction = 12;
        init7 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        if (tickResult == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset7(Tree sender)
    {
        if (!(rst7))
        {
            return;
        }
        init7 = true;
        // The reset passes the same "idledie" string as the tick.
        sender.ResetAgent(12, sender, "idledie", 0f);
        rst7 = false;
    }
    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        // Dispatches Wait with float parameter 1 as the fifth child, between the two
        // StartAnimation leaves.
        BehaveResult tickResult = sender.TickAgent(16, init8, sender, string.Empty, 1f);
        sender.LastTickedAction = 16;
        init8 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        if (tickResult == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset8(Tree sender)
    {
        if (!(rst8))
        {
            return;
        }
        init8 = true;
        // Resets init8 and sends the Wait reset with the same float parameter.
        sender.ResetAgent(16, sender, string.Empty, 1f);
        rst8 = false;
    }
    BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        // Dispatches StartAnimation with the string parameter "die", as the fourth child of the
        // sequence.
        BehaveResult tickResult = sender.TickAgent(12, init9, sender, "die", 0f);
        sender.LastTickedAction = 12;
        init9 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        if (tickResult == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset9(Tree sender)
    {
        if (!(rst9))
        {
            return;
        }
        init9 = true;
        // The reset passes the same "die" string as the tick.
        sender.ResetAgent(12, sender, "die", 0f);
        rst9 = false;
    }
    BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        // Dispatches Wait with float parameter 1 as the ninth child, just before Destroy.
        BehaveResult tickResult = sender.TickAgent(16, init10, sender, string.Empty, 1f);
        sender.LastTickedAction = 16;
        init10 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            Reset10(sender);
            return BehaveResult.Success;
        }
        if (tickResult == BehaveResult.Failure)
        {
            Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset10(Tree sender)
    {
        if (!(rst10))
        {
            return;
        }
        // Resets init10 and sends the Wait reset with the same float parameter.
        init10 = true;
        sender.ResetAgent(16, sender, string.Empty, 1f);
        rst10 = false;
    }
}

using System;
using Behave.Runtime;

/// <summary>
/// BT tree ALIENDOG/Death
/// </summary>
public class BTBehaviourLibraryPetsT4 : Tree
{
    /// <summary>
    /// Initializes the BT tree ALIENDOG/Death
    /// </summary>
    /// <param name="agent">The agent owning the tree.</param>
    /// <param name="reflectAgent">If true, will reflect the agent for callbacks.</param>
    internal BTBehaviourLibraryPetsT4(IAgent agent, bool reflectAgent)
    {
        #region Constructor
        Core.Init();
        if (resetRequest)
            {
                // Nothing to do
            }
        Init(agent);
        // Callbacks are reflected only when reflectAgent is true. The one-argument constructor
        // always passes true.
        if (reflectAgent)
            ReflectForwards(agent);
        #endregion
    }

    /// <summary>
    /// Initializes the BT tree ALIENDOG/Death and immediately reflects the agent for callbacks.
    /// </summary>
    /// <param name="agent">The agent owning the tree.</param>
    internal BTBehaviourLibraryPetsT4(IAgent agent) : this(agent, true) {}

    /// <summary>
    /// Initializes the BT tree ALIENDOG/Death without an agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT4()
    {
        // The parameterless constructor neither calls Init nor reflects callbacks.
        Core.Init();
    }

    #region Library related

    /// <summary>
    /// The libraries action type locator.
    /// </summary>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

    // State

    int activeComponent = -1;
    /// <summary>
    /// -1 means no agent call is in progress.
    /// </summary>
    int activeID = -1;
    float activeFloatParameter = 0;
    string activeStringParameter = string.Empty;

    IAgent activeAgent = null;
    object activeData = null;

    Tree activeReferenceTree = null;

    float lastTickTime = 0;
    /// <summary>
    /// This holds whichever of LastTickedAction or LastTickedDecorator was set last.
    /// </summary>
    int lastTicked = -1;

    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    bool tickActive = false;
    bool resetRequest = false;
    bool init = false;

    /// <summary>
    /// The init flags start true so each action's first tick runs its init callback.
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
    
    /// <summary>
    /// True if the tree tick is currently running.
    /// </summary>
    public override bool TickActive { get { return tickActive; } }

    /// <summary>
    /// The active tree context.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }

    /// <summary>
    /// The tree tick frequency.
    /// </summary>
    public override float Frequency { get { return 10f; } }

    /// <summary>
    /// The active agent ID.
    /// </summary>
    public override int ActiveID { get { return activeID; } }

    /// <summary>
    /// The active string parameter.
    /// </summary>
    public override string ActiveStringParameter { get { return activeStringParameter; } }

    /// <summary>
    /// The active float parameter.
    /// </summary>
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    /// <summary>
    /// The current agent (i.e the agent owning the tree).
    /// </summary>
    public override IAgent ActiveAgent { get { return activeAgent; } }

    /// <summary>
    /// The user-defined data set at the tree tick t.
    /// </summary>
    public override object ActiveData { get { return activeData; } }

    /// <summary>
    /// Last ticked agent/tree ID.
    /// </summary>
    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// Last ticked action.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }

    /// <summary>
    /// Last ticked decorator.
    /// </summary>
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    /// <summary>
    /// Last tick time.
    /// </summary>
    public override float LastTickTime { get { return lastTickTime; } }

    /// <summary>
    /// The tree asset name.
    /// </summary>
    public override string Name { get { return @"ALIENDOG/Death"; } }

    /// <summary>
    /// The tree asset name.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// The active tree component.
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }

    /// <summary>
    /// True if this is the very first tick call.
    /// </summary>
    public override bool TickInit { get { return init; } }

    /// <summary>
    /// The tree reference tree, if any.
    /// </summary>
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    /// <summary>
    /// The number of bytes allocated to embedded user data.
    /// </summary>
    public override int DataSize { get { return 79; } }

    /// <summary>
    /// True if debug is available for this tree.
    /// </summary>
    public override bool DebugAvailable { get { return false; } }

    /// <summary>
    /// Raw asset data.
    /// </summary>
    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// True if this is a plugin tree.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Set the tree active component.
    /// </summary>
    /// <param name="id">The component ID.</param>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        // Every ID takes the default branch, so ActiveReferenceTree is always null after this
        // call.
        switch(id)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Updates the tree.
    /// </summary>
    /// <param name="agent">The ticking agent.</param>
    /// <param name="sender">The tick sender (if reference tree was used).</param>
    /// <param name="data">User-defined data.</param>
    /// <returns>Updated tree state.</returns>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        // activeAgent and activeData are set only for the duration of Tick0, so ActiveAgent and
        // ActiveData read null outside a tick.
        activeAgent = agent;
        activeData = data;
        // The time is stamped before Tick0 so callbacks read this tick's time.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        // tickActive must be cleared before the deferred Reset below. Otherwise Reset would see a
        // running tick, set resetRequest again and return without resetting.
        tickActive = false;
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Resets the tree.
    /// </summary>
    /// <param name="agent">The ticking agent.</param>
    /// <param name="sender">The tick sender (if reference tree was used).</param>
    /// <param name="data">User-defined data.</param>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            // A reset requested while a tick runs, for example from a callback, is deferred. Tick
            // performs it once Tick0 has returned, so branch state is never cleared under the
            // running call stack.
            resetRequest = true;
            return;
        }
        resetRequest = false;
        // Reset0 runs with the agent and data in place so reset callbacks can read them.
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Tick state is cleared after the branch reset. lastTicked itself keeps its value.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Updates an agent component. If not in debug mode, will update all agents.
    /// </summary>
    /// <param name='id'>The ID of the target agent, i.e the component ID.</param>
    /// <param name='init'>True if this is the first tick call for the given component.</param>
    /// <param name='sender'>The tick sender, if a reference tree is being ticked.</param>
    /// <param name='stringParameter'>An optional string parameter.</param>
    /// <param name='floatParameter'>An optional float parameter.</param>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        #region ticktimes
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 25:
            {
                // The init callback runs only on a component's first tick. A Failure from it fails
                // the action without calling the tick callback; Success or Running falls through
                // to the tick.
                if (init)
                    if (AIFStop != null)
                        if (AIFStop.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                if (ATFStop != null) // Effectively a method call
                {
                    result = ATFStop.Invoke(sender);
                    break;
                }
                // Without a reflected tick callback, the agent's generic Tick handles the action.
                // sender and its ActiveAgent must be non-null here.
                result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 23:
            {
                if (init)
                    if (AIFStartAnimation != null)
                        if (AIFStartAnimation.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                if (ATFStartAnimation != null) // Effectively a method call
                {
                    result = ATFStartAnimation.Invoke(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 29:
            {
                if (init)
                    if (AIFWait != null)
                        if (AIFWait.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                if (ATFWait != null) // Effectively a method call
                {
                    result = ATFWait.Invoke(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 6:
            {
                if (init)
                    if (AIFDieEffect != null)
                        if (AIFDieEffect.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                if (ATFDieEffect != null) // Effectively a method call
                {
                    result = ATFDieEffect.Invoke(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 19:
            {
                if (init)
                    if (AIFNotifyDeath != null)
                        if (AIFNotifyDeath.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                if (ATFNotifyDeath != null) // Effectively a method call
                {
                    result = ATFNotifyDeath.Invoke(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 20:
            {
                if (init)
                    if (AIFPetLoseExperience != null)
                        if (AIFPetLoseExperience.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                if (ATFPetLoseExperience != null) // Effectively a method call
                {
                    result = ATFPetLoseExperience.Invoke(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 5:
            {
                if (init)
                    if (AIFDestroy != null)
                        if (AIFDestroy.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                if (ATFDestroy != null) // Effectively a method call
                {
                    result = ATFDestroy.Invoke(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }
            default:
                // IDs outside the seven actions of this tree are logged and fail.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // These are cleared after every call, so ActiveID, ActiveStringParameter and
        // ActiveFloatParameter hold values only while a callback runs.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        #endregion
        return result;
    }

    /// <summary>
    /// (Force) resets an agent branch.
    /// </summary>
    /// <param name='id'>The ID of the target agent, i.e the component ID.</param>
    /// <param name='sender'>The tick sender, if a reference tree is being ticked.</param>
    /// <param name='stringParameter'>An optional string parameter.</param>
    /// <param name='floatParameter'>An optional float parameter.</param>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        #region resettimes
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 25:
            {
                // A reflected reset callback replaces the agent's generic Reset, and the method
                // returns early.
                if (ARFStop != null) // Effectively a method call
                {
                    ARFStop.Invoke(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 23:
            {
                if (ARFStartAnimation != null) // Effectively a method call
                {
                    ARFStartAnimation.Invoke(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 29:
            {
                if (ARFWait != null) // Effectively a method call
                {
                    ARFWait.Invoke(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 6:
            {
                if (ARFDieEffect != null) // Effectively a method call
                {
                    ARFDieEffect.Invoke(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 19:
            {
                if (ARFNotifyDeath != null) // Effectively a method call
                {
                    ARFNotifyDeath.Invoke(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 20:
            {
                if (ARFPetLoseExperience != null) // Effectively a method call
                {
                    ARFPetLoseExperience.Invoke(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 5:
            {
                if (ARFDestroy != null) // Effectively a method call
                {
                    ARFDestroy.Invoke(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
        }
        // This is reached when the ID has no reset callback. That includes IDs not in this tree,
        // which, unlike in TickAgent, are not logged.
        sender.ActiveAgent.Reset(sender); // Resetting a non-reflected agent
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        #endregion
    }

    /// <summary>
    /// Sets the init callback for a given agent.
    /// </summary>
    /// <param name='id'>Agent or sub-tree callback ID.</param>
    /// <param name='init'>The tick delegate.</param>
    /// Returns true if successful.
    public override bool SetInitForward(int id, TickForward init)
    {
        #region setinittimes
        // IDs here must match the cases in TickAgent and ResetAgent. Other IDs return false and
        // nothing is stored.
        switch (id)
        {
            case 25:
            {
                AIFStop = init;
                return true;
            }
            case 23:
            {
                AIFStartAnimation = init;
                return true;
            }
            case 29:
            {
                AIFWait = init;
                return true;
            }
            case 6:
            {
                AIFDieEffect = init;
                return true;
            }
            case 19:
            {
                AIFNotifyDeath = init;
                return true;
            }
            case 20:
            {
                AIFPetLoseExperience = init;
                return true;
            }
            case 5:
            {
                AIFDestroy = init;
                return true;
            }
        }
        return false;
        #endregion
    }

    /// <summary>
    /// Sets the tick callback for a given agent.
    /// </summary>
    /// <param name='id'>Agent callback ID.</param>
    /// <param name='tick'>The tick delegate.</param>
    /// Returns true if successful.
    public override bool SetTickForward(int id, TickForward tick)
    {
        #region settimesticks
        // These are the same seven IDs as SetInitForward. Unknown IDs return false.
        switch (id)
        {
            case 25:
            {
                ATFStop = tick;
                return true;
            }
            case 23:
            {
                ATFStartAnimation = tick;
                return true;
            }
            case 29:
            {
                ATFWait = tick;
                return true;
            }
            case 6:
            {
                ATFDieEffect = tick;
                return true;
            }
            case 19:
            {
                ATFNotifyDeath = tick;
                return true;
            }
            case 20:
            {
                ATFPetLoseExperience = tick;
                return true;
            }
            case 5:
            {
                ATFDestroy = tick;
                return true;
            }
        }
        return false;
        #endregion
    }

    /// <summary>
    /// Sets the reset callback for a given agent.
    /// </summary>
    /// <param name='id'>Agent callback ID.</param>
    /// <param name='reset'>The reset delegate.</param>
    /// Returns true if successful.
    public override bool SetResetForward(int id, ResetForward reset)
    {
        #region setresettimes
        // These are the same seven IDs as SetInitForward. Unknown IDs return false.
        switch (id)
        {
            case 25:
            {
                ARFStop = reset;
                return true;
            }
            case 23:
            {
                ARFStartAnimation = reset;
                return true;
            }
            case 29:
            {
                ARFWait = reset;
                return true;
            }
            case 6:
            {
                ARFDieEffect = reset;
                return true;
            }
            case 19:
            {
                ARFNotifyDeath = reset;
                return true;
            }
            case 20:
            {
                ARFPetLoseExperience = reset;
                return true;
            }
            case 5:
            {
                ARFDestroy = reset;
                return true;
            }
        }
        return false;
        #endregion
    }

    /// <summary>
    /// Reflects an agent and installs static delegates to any methods found.
    /// </summary>
    /// <param name='target'>The target agent.</param>
    public override void ReflectForwards(object target)
    {
        #region gettypes
        if (target != null)
        {
            // Each method name pairs with the ID used by TickAgent. A null target installs
            // nothing.
            ReflectForwards(target, 25, "StopAction");
            ReflectForwards(target, 23, "StartAnimationAction");
            ReflectForwards(target, 29, "WaitAction");
            ReflectForwards(target, 6, "DieEffectAction");
            ReflectForwards(target, 19, "NotifyDeathAction");
            ReflectForwards(target, 20, "PetLoseExperienceAction");
            ReflectForwards(target, 5, "DestroyAction");
        }
        #endregion
    }

    /// <summary>
    /// Resets the forwards for the specified agent.
    /// </summary>
    /// <param name='target'>The target agent.</param>
    public override void ResetForwards(object target)
    {
        #region resetforwards
        // Clear the delegates (tick and reset)
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        // All 21 delegate fields, three per action, are passed with the target. A new action needs
        // its fields added here as well.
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
        #endregion
    }

    /// <summary>
    /// Tick root sequence in tree ALIENDOG/Death.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        #region composite root
        // SEQUENCE
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result0;
        switch(idx0)
        {
            case 0:
                result0 = Tick1(sender); // Action[0]:StopAction
                break;
            case 1:
                result0 = Tick2(sender); // Composite[1]:PRIORITY
                break;
            case 2:
                result0 = Tick5(sender); // Action[2]:DieEffectAction
                break;
            case 3:
                result0 = Tick6(sender); // Action[3]:NotifyDeathAction
                break;
            case 4:
                result0 = Tick7(sender); // Action[4]:PetLoseExperienceAction
                break;
            case 5:
                result0 = Tick8(sender); // Action[5]:WaitAction
                break;
            case 6:
                result0 = Tick9(sender); // Action[6]:DestroyAction
                break;
            default:
                // An index outside 0 to 6 restarts the sequence and reports Success.
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch(result0)
        {
            case BehaveResult.Success:
                {
                    // idx0 advances only on Success. 7 is the number of root children, so reaching
                    // it completes the sequence.
                    idx0++;
                    if(idx0 >= 7)
                    {
                        Reset0(sender);
                        return BehaveResult.Success;
                    }
                    else if(idx0 == 1)
                    {
                        // Only the step out of StopAction chains straight into the next child
                        // within the same call, so the PRIORITY branch starts in the tick that
                        // stopped the pet. Every other success returns Running, and the next child
                        // waits for the next Tick. If every action succeeds at once, the sequence
                        // takes six Tick calls: Stop plus animation, then DieEffect, NotifyDeath,
                        // PetLoseExperience, Wait and Destroy.
                        return Tick0(sender);
                    }
                    else
                    {
                        return BehaveResult.Running;
                    }
                }
            case BehaveResult.Failure:
                {
                    // Any child failure aborts the whole sequence and rewinds it to StopAction.
                    Reset0(sender);
                    return BehaveResult.Failure;
                }
            // Running keeps idx0, so the same child resumes on the next tick.
            default:
                {
                    return BehaveResult.Running;
                }
        }
        #endregion
    }

    /// <summary>
    /// Reset root sequence in tree ALIENDOG/Death.
    /// </summary>
    private void Reset0(Tree sender)
    {
        #region reset_composite root
        // rst0 is set at the start of every Tick0. This guard therefore skips a reset only when
        // the root has not been ticked since its last reset.
        if(!rst0)
        {
            // Not Running, do nothing
            return;
        }
        // Every child is reset. Children whose rst flag is false return at once.
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        Reset9(sender);
        rst0 = false;
        #endregion
    }

    /// <summary>
    /// Executes action Action [0]\StopAction in tree ALIENDOG/Death.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        #region action Action [0]\StopAction
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result =  sender.TickAgent(25, init1, sender, string.Empty, 0);
        // Setting LastTickedAction also overwrites lastTicked with the action ID.
        sender.LastTickedAction = 25;
        // init1 stays false only while the action is Running. Any finished result re-arms it, so
        // the next start of StopAction runs its init callback again.
        init1 = (result == BehaveResult.Running) ? false : true;
        if(result == BehaveResult.Success)
        {
            // Success and Failure both reset the action at once through ResetAgent. Reset
            // callbacks therefore run after every completed action, not only when a branch is
            // aborted.
            Reset1(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
        #endregion
    }

    /// <summary>
    /// Resets action Action [0]\StopAction in tree ALIENDOG/Death.
    /// </summary>
    private void Reset1(Tree sender)
    {
        #region action reset Action [0]\StopAction
        if(!rst1)
        {
            // Not Running, do nothing
            return;
        }
        init1 = true;
        sender.ResetAgent(25, sender, string.Empty, 0);
        rst1 = false;
        #endregion
    }

    /// <summary>
    /// Executes sub-composite PRIORITY.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        #region composite PRIORITY
        // PRIORITY
        rst2 = true;
        SetActiveComponent(2);
        if(init2)
        {
            // The priority is chosen only on the branch's first tick. While the chosen animation
            // returns Running, init2 stays false and idx2 keeps the same choice.
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new []{ 0, 1, 0, 1 }))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                    idx2 = 3;
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                    idx2 = 4;
                    break;
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                    // Unknown or any unmapped output fails the branch without ticking an
                    // animation. The root sequence then fails and rewinds.
                    return BehaveResult.Failure;
                default:
                    return BehaveResult.Failure;
            }
        }
        // Failure is the fallback if idx2 holds neither 3 nor 4.
        BehaveResult result1 = BehaveResult.Failure;
        switch(idx2)
        {
            case 3:
                result1 = Tick3(sender); // Action[3]:StartAnimationAction
                break;
            case 4:
                result1 = Tick4(sender); // Action[4]:StartAnimationAction
                break;
        }
        switch(result1)
        {
            case BehaveResult.Success:
                {
                    // Child succeeded, set all back to init
                    Reset2(sender);
                    return BehaveResult.Success;
                }
            case BehaveResult.Failure:
                {
                    // Child failed, set all back to init
                    Reset2(sender);
                    return BehaveResult.Failure;
                }
            case BehaveResult.Running:
                {
                    // Clearing init2 is what stops SelectTopPriority from being evaluated again on
                    // the next tick.
                    init2 = false;
                    return BehaveResult.Running;
                }
            default:
                return BehaveResult.Failure;
        }
        #endregion
    }

    /// <summary>
    /// Resets sub-composite PRIORITY.
    /// </summary>
    private void Reset2(Tree sender)
    {
        #region reset_composite PRIORITY
        if(!rst2)
        {
            // Not Running, do nothing
            return;
        }
        init2 = true;
        idx2 = 0;
        // Both children are reset. The one that never ran still has its rst flag false, so its
        // reset does nothing.
        Reset3(sender);
        Reset4(sender);
        rst2 = false;
        #endregion
    }

    /// <summary>
    /// Executes action Action [3]\StartAnimationAction in SubPRIORITY.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        #region action Action [3]\StartAnimationAction
        rst3 = true;
        SetActiveComponent(3);
        // Both animation actions share ID 23 and its callbacks. Only the string parameter, "die1"
        // here, tells them apart, and the reset passes the same string.
        BehaveResult result =  sender.TickAgent(23, init3, sender, "die1", 0);
        sender.LastTickedAction = 23;
        init3 = (result == BehaveResult.Running) ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
        #endregion
    }

    /// <summary>
    /// Resets action Action [3]\StartAnimationAction in SubPRIORITY.
    /// </summary>
    private void Reset3(Tree sender)
    {
        #region action reset Action [3]\StartAnimationAction
        if(!rst3)
        {
            // Not Running, do nothing
            return;
        }
        init3 = true;
        sender.ResetAgent(23, sender, "die1", 0);
        rst3 = false;
        #endregion
    }

    /// <summary>
    /// Executes action Action [4]\StartAnimationAction in SubPRIORITY.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        #region action Action [4]\StartAnimationAction
        rst4 = true;
        SetActiveComponent(4);
        // This uses the same callbacks as the other animation and is distinguished by "die2".
        BehaveResult result =  sender.TickAgent(23, init4, sender, "die2", 0);
        sender.LastTickedAction = 23;
        init4 = (result == BehaveResult.Running) ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
        #endregion
    }

    /// <summary>
    /// Resets action Action [4]\StartAnimationAction in SubPRIORITY.
    /// </summary>
    private void Reset4(Tree sender)
    {
        #region action reset Action [4]\StartAnimationAction
        if(!rst4)
        {
            // Not Running, do nothing
            return;
        }
        init4 = true;
        sender.ResetAgent(23, sender, "die2", 0);
        rst4 = false;
        #endregion
    }

    /// <summary>
    /// Executes action Action [5]\DieEffectAction in tree ALIENDOG/Death.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        #region action Action [5]\DieEffectAction
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result =  sender.TickAgent(6, init5, sender, string.Empty, 0);
        sender.LastTickedAction = 6;
        init5 = (result == BehaveResult.Running) ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
        #endregion
    }

    /// <summary>
    /// Resets action Action [5]\DieEffectAction in tree ALIENDOG/Death.
    /// </summary>
    private void Reset5(Tree sender)
    {
        #region action reset Action [5]\DieEffectAction
        if(!rst5)
        {
            // Not Running, do nothing
            return;
        }
        init5 = true;
        sender.ResetAgent(6, sender, string.Empty, 0);
        rst5 = false;
        #endregion
    }

    /// <summary>
    /// Executes action Action [6]\NotifyDeathAction in tree ALIENDOG/Death.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        #region action Action [6]\NotifyDeathAction
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result =  sender.TickAgent(19, init6, sender, string.Empty, 0);
        sender.LastTickedAction = 19;
        init6 = (result == BehaveResult.Running) ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
        #endregion
    }

    /// <summary>
    /// Resets action Action [6]\NotifyDeathAction in tree ALIENDOG/Death.
    /// </summary>
    private void Reset6(Tree sender)
    {
        #region action reset Action [6]\NotifyDeathAction
        if(!rst6)
        {
            // Not Running, do nothing
            return;
        }
        init6 = true;
        sender.ResetAgent(19, sender, string.Empty, 0);
        rst6 = false;
        #endregion
    }

    /// <summary>
    /// Executes action Action [7]\PetLoseExperienceAction in tree ALIENDOG/Death.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        #region action Action [7]\PetLoseExperienceAction
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result =  sender.TickAgent(20, init7, sender, string.Empty, 0);
        sender.LastTickedAction = 20;
        init7 = (result == BehaveResult.Running) ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
        #endregion
    }

    /// <summary>
    /// Resets action Action [7]\PetLoseExperienceAction in tree ALIENDOG/Death.
    /// </summary>
    private void Reset7(Tree sender)
    {
        #region action reset Action [7]\PetLoseExperienceAction
        if(!rst7)
        {
            // Not Running, do nothing
            return;
        }
        init7 = true;
        sender.ResetAgent(20, sender, string.Empty, 0);
        rst7 = false;
        #endregion
    }

    /// <summary>
    /// Executes action Action [8]\WaitAction in tree ALIENDOG/Death.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        #region action Action [8]\WaitAction
        rst8 = true;
        SetActiveComponent(8);
        // The float parameter 5 reaches TickAgent as floatParameter, and the reset below passes
        // the same value.
        BehaveResult result =  sender.TickAgent(29, init8, sender, string.Empty, 5);
        sender.LastTickedAction = 29;
        init8 = (result == BehaveResult.Running) ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
        #endregion
    }

    /// <summary>
    /// Resets action Action [8]\WaitAction in tree ALIENDOG/Death.
    /// </summary>
    private void Reset8(Tree sender)
    {
        #region action reset Action [8]\WaitAction
        if(!rst8)
        {
            // Not Running, do nothing
            return;
        }
        init8 = true;
        sender.ResetAgent(29, sender, string.Empty, 5);
        rst8 = false;
        #endregion
    }

    /// <summary>
    /// Executes action Action [9]\DestroyAction in tree ALIENDOG/Death.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        #region action Action [9]\DestroyAction
        rst9 = true;
        SetActiveComponent(9);
        // Destroy is the last child. Its Success brings idx0 to 7 and completes the sequence.
        BehaveResult result =  sender.TickAgent(5, init9, sender, string.Empty, 0);
        sender.LastTickedAction = 5;
        init9 = (result == BehaveResult.Running) ? false : true;
        if(result == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
        #endregion
    }

    /// <summary>
    /// Resets action Action [9]\DestroyAction in tree ALIENDOG/Death.
    /// </summary>
    private void Reset9(Tree sender)
    {
        #region action reset Action [9]\DestroyAction
        if(!rst9)
        {
            // Not Running, do nothing
            return;
        }
        init9 = true;
        sender.ResetAgent(5, sender, string.Empty, 0);
        rst9 = false;
        #endregion
    }

    #region tickforwards
    // Default agent callbacks (for unreflected implementations)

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

    TickForward AIFPetLoseExperience;
    TickForward ATFPetLoseExperience;
    ResetForward ARFPetLoseExperience;

    TickForward AIFDestroy;
    TickForward ATFDestroy;
    ResetForward ARFDestroy;
    #endregion

    #endregion
    #region persistentvariables
    /// <summary>
    /// idx0 is the root sequence position, 0 to 6. idx2 is 0 after a reset and 3 or 4 once a
    /// priority is chosen.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// An rst flag marks a component ticked since its last reset. The Reset methods check it before
    /// doing any work.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    int idx2 = 0;
    bool rst2 = false;
    bool rst3 = false;
    bool rst4 = false;
    bool rst5 = false;
    bool rst6 = false;
    bool rst7 = false;
    bool rst8 = false;
    bool rst9 = false;
    #endregion
}

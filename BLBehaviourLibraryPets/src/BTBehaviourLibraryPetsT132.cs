using System;
using Behave.Runtime;

/// <summary>
/// Tree for the snowman's snowball attack. It runs a six-step sequence in which one step advances
/// per tick, and game code can attach start, tick and reset handlers to each action and decorator.
/// </summary>
public class BTBehaviourLibraryPetsT132 : Tree
{
    bool resetRequest;
    bool init;

    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFLookAtTarget;
    TickForward ATFLookAtTarget;
    ResetForward ARFLookAtTarget;
    TickForward AIFAttackSnowballs;
    TickForward ATFAttackSnowballs;
    ResetForward ARFAttackSnowballs;
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryPets.ActionType); }
    }

    // True if the tree is currently ticking, false otherwise.
    public override bool TickActive
    {
        get { return tickActive; }
    }

    // Cast or get the active library context. Context must be set before ticking the tree for
    // ticks to behave correctly.
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        // The cast is not checked, so any integer is accepted.
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }

    // The frequency of the tree, in ticks per second.
    public override float Frequency
    {
        get { return 10f; }
    }

    // Last ticked agent ID. Used for referencing actions or decorators.
    public override int ActiveID
    {
        get { return activeID; }
    }

    // Last issued agent verb. Used for string parameters.
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }

    // Last issued agent subject. Used for float parameters.
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    // The active agent during tick.
    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    // The active user data during tick.
    public override object ActiveData
    {
        get { return activeData; }
    }

    // The ID of an agent that was last evaluated on the tree. Can be either an action or a decorator.
    public override int LastTicked
    {
        get { return lastTicked; }
    }

    // The ID of an action that was last evaluated on the tree.
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            // Both LastTicked setters write the shared lastTicked, so it holds whichever action or
            // decorator was set last.
            lastTicked = (int)lastTickedAction;
        }
    }

    // The ID of a decorator that was last evaluated on the tree.
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    // The Unity game time when this tree was ticked the last time.
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    // The name of the tree asset
    public override string Name
    {
        get { return "SNOWMAN/Snowballs"; }
    }

    // Name of tree asset
    public override string ToString()
    {
        return Name;
    }

    int activeComponent = -1;
    int activeID = -1;
    string activeStringParameter = string.Empty;
    float activeFloatParameter = 0;
    IAgent activeAgent;
    object activeData;
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    Tree activeReferenceTree;
    float lastTickTime = 0f;

    int lastTicked = 0;
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    bool tickActive = false;

    // Cast or get the currently ticked element component node's order number. This is a DEBUG-only
    // configuration only and will properly work only when running inside Unity.
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    // Cast or get the whether or not tree has been ticked the first time. After
    // first full tick, this is false, unless it has been reseted.
    public override bool TickInit
    {
        get { return init; }
    }

    // If the last ticked agent is a custom tree, this is a cast to this
    // custom tree instance. If the last ticked node is not a tree, or the agent cannot be
    // cast into a tree, this will be null.
    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    // In bytes, tells what is the size of all active tree instance data. This means that for each tree instance
    // in the game, this amount of memory is allocated dynamically in addition to script memory. Basically
    // this is a sum of all variable types' footprints. This will report the size accurately regardless of whether the nodes
    // have been reached or if the nodes are actually used.
    public override int DataSize
    {
        // This is a fixed figure and is not computed from the fields.
        get { return 65; }
    }

    // Whether the behaviour could be used in debugger.
    public override bool DebugAvailable
    {
        get { return false; }
    }

    // Behaviour asset save data, used for debugging. If content structure changes, this would return null
    public override byte[] AssetData
    {
        get { return null; }
    }

    // Hints to other scripts whether or not the tree has been connected to some active non-null game object in the scene.
    public override bool Plugged {
        get { return true; }
        set {}
    }

    void SetActiveComponent(int id)
    {
        activeComponent = id;
        // A new component is a plain action or decorator, so any reference tree recorded for the
        // previous node is dropped.
        activeReferenceTree = null;
    }

	// Construction.
	internal BTBehaviourLibraryPetsT132()
    {
		Core.Init();
    }

	// Construction and reflection.
	internal BTBehaviourLibraryPetsT132(IAgent agent)
        : this(agent, true)
    {
    }

	// Internal constructor with final agent behaviour
	internal BTBehaviourLibraryPetsT132(IAgent agent, bool reflectAgent)
    {
		Core.Init();

        Init(agent);

        // With reflectAgent false, no handlers are bound from the agent. They have to be set
        // through the Set*Forward methods instead.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

	// Tick the tree using internal state, will return agent's state (and may run via ActiveAgent),
    // used for nested trees.
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // tickActive is raised before Tick0 so that a Reset issued from a handler is deferred
        // rather than run mid-tick.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult result = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset requested during the tick was deferred, so it runs here after the tick state is
        // cleared. Without this the tree would keep idx0 and the init flags from the interrupted
        // run.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    // Reset the tree using internal state, used for nested trees.
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Resetting in the middle of Tick0 would clear state that the running branch is still
        // using. The reset is only recorded here and carried out when Tick finishes.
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

        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        // The context is cleared as well, so ActiveContext has to be set again before the next
        // tick.
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    // Tick the agent with given parameters.
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Action 29 and action 23 are each used by two steps. A handler tells them apart only
        // through ActiveStringParameter ("SnowballMakeGround" or "ThrowSnowball") or
        // ActiveFloatParameter (1 or 1.1).
        switch (id)
        {
        // AWAIT (Await)
        case 29:
            // The init handler runs only on the first tick after a reset. A Failure from it ends
            // the step without calling the tick handler. Any other result falls through to the
            // tick handler, or to the agent's own Tick when no tick handler is set.
            if (init == true && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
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

        // BEHAVIOUR_LIBRARY_PETS_NEW_BRANCH_281, new, version 160
        case 32:
            if (init == true && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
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

        // ANIM_START_ANIMATION_ACTION (Start Animation)
        case 23:
            if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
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
            break;

        // MV_LOOK_AT_TARGET_ACTION (Look At Target)
        case 18:
            if (init == true && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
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
            break;

        // CC_ATTACK_SNOWBALLS_ACTION (Attack Snowballs)
        case 3:
            if (init == true && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (ATFAttackSnowballs != null)
            {
                result = ATFAttackSnowballs(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

        // An ID with no case here fails the step. In Tick0 that fails and resets the whole
        // sequence.
        default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
        }

        // ActiveID and the parameters are valid only while a handler runs. They are cleared after
        // every call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return result;
    }

    // Reset the active agent with given parameters.
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
        // AWAIT (Await)
        case 29:
            // When a reset handler is set it replaces the agent's own Reset, which is then not
            // called.
            if (ARFWait != null)
            {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;

        // BEHAVIOUR_LIBRARY_PETS_NEW_BRANCH_281, new, version 160
        case 32:
            if (DRFDuration != null)
            {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;

        // ANIM_START_ANIMATION_ACTION (Start Animation)
        case 23:
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;

        // MV_LOOK_AT_TARGET_ACTION (Look At Target)
        case 18:
            if (ARFLookAtTarget != null)
            {
                ARFLookAtTarget(sender);
                activeID = -1;
                return;
            }
            break;

        // CC_ATTACK_SNOWBALLS_ACTION (Attack Snowballs)
        case 3:
            if (ARFAttackSnowballs != null)
            {
                ARFAttackSnowballs(sender);
                activeID = -1;
                return;
            }
            break;
        }

        // This is used when no reset handler is set, or the ID is unknown.
        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    // Set the init delegate on an agent implementation. Delegate type is checked.
    // Returns false if agent wasn't found or type mismatches.
    public override bool SetInitForward(int id, TickForward init)
    {
        // Returns false for IDs this tree does not use. Passing null removes the handler and
        // restores the agent fallback.
        switch (id)
        {
        // AWAIT (Await)
        case 29: AIFWait = init; return true;

        // BEHAVIOUR_LIBRARY_PETS_NEW_BRANCH_281, new, version 160
        case 32: DIFDuration = init; return true;

        // ANIM_START_ANIMATION_ACTION (Start Animation)
        case 23: AIFStartAnimation = init; return true;

        // MV_LOOK_AT_TARGET_ACTION (Look At Target)
        case 18: AIFLookAtTarget = init; return true;

        // CC_ATTACK_SNOWBALLS_ACTION (Attack Snowballs)
        case 3: AIFAttackSnowballs = init; return true;
        }

        return false;
    }

    // Set the tick delegate on an agent implementation. Delegate type is checked.
    // Returns false if agent wasn't found or type mismatches.
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
        // AWAIT (Await)
        case 29: ATFWait = tick; return true;

        // BEHAVIOUR_LIBRARY_PETS_NEW_BRANCH_281, new, version 160
        case 32: DTFDuration = tick; return true;

        // ANIM_START_ANIMATION_ACTION (Start Animation)
        case 23: ATFStartAnimation = tick; return true;

        // MV_LOOK_AT_TARGET_ACTION (Look At Target)
        case 18: ATFLookAtTarget = tick; return true;

        // CC_ATTACK_SNOWBALLS_ACTION (Attack Snowballs)
        case 3: ATFAttackSnowballs = tick; return true;
        }

        return false;
    }

    // Set the reset delegate on an agent implementation. Delegate type is checked.
    // Returns false if agent wasn't found or type mismatches.
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
        // AWAIT (Await)
        case 29: ARFWait = reset; return true;

        // BEHAVIOUR_LIBRARY_PETS_NEW_BRANCH_281, new, version 160
        case 32: DRFDuration = reset; return true;

        // ANIM_START_ANIMATION_ACTION (Start Animation)
        case 23: ARFStartAnimation = reset; return true;

        // MV_LOOK_AT_TARGET_ACTION (Look At Target)
        case 18: ARFLookAtTarget = reset; return true;

        // CC_ATTACK_SNOWBALLS_ACTION (Attack Snowballs)
        case 3: ARFAttackSnowballs = reset; return true;
        }

        return false;
    }

    // Reflection initialization.
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            // Binds handlers by method-name prefix on the target for each action and decorator ID
            // this tree uses.
            ReflectForwards(target, 23, "StartAnimationAction");
            ReflectForwards(target, 29, "WaitAction");
            ReflectForwards(target, 18, "LookAtTargetAction");
            ReflectForwards(target, 3, "AttackSnowballsAction");
            ReflectForwards(target, 32, "DurationDecorator");
        }
    }

    // Clear up all forwards on given agent instance.
    public override void ResetForwards(object target)
    {
        // Only handlers bound to the given target are cleared. Handlers from other objects stay in
        // place.
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Resources.ClearDelegate(ref ARFLookAtTarget, target);
        Resources.ClearDelegate(ref AIFAttackSnowballs, target);
        Resources.ClearDelegate(ref ATFAttackSnowballs, target);
        Resources.ClearDelegate(ref ARFAttackSnowballs, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
    }

    // Tick function of the tree branch in frame 2.
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);

        // Sequence order by idx0: 0 look at target under the duration decorator, 1 the
        // "SnowballMakeGround" animation, 2 wait (1.1), 3 the "ThrowSnowball" animation, 4 attack
        // snowballs, 5 wait (1). Any failure resets the whole sequence and fails it.
        switch (idx0)
        {
        case 0: switch (Tick1(sender))
            {
                case BehaveResult.Running: return BehaveResult.Running;
                // A success only advances idx0 and reports Running, so each tree tick runs at most
                // one step of the sequence. All six steps take at least six ticks, which is 0.6
                // seconds at 10 ticks per second. Only the sixth success resets the branch and
                // returns Success.
                case BehaveResult.Success: idx0++; if (idx0 < 6) return BehaveResult.Running; Reset0(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;
            }
        case 1: switch (Tick5(sender))
            {
                case BehaveResult.Running: return BehaveResult.Running;
                case BehaveResult.Success: idx0++; if (idx0 < 6) return BehaveResult.Running; Reset0(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;
            }
        case 2: switch (Tick6(sender))
            {
                case BehaveResult.Running: return BehaveResult.Running;
                case BehaveResult.Success: idx0++; if (idx0 < 6) return BehaveResult.Running; Reset0(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;
            }
        case 3: switch (Tick7(sender))
            {
                case BehaveResult.Running: return BehaveResult.Running;
                case BehaveResult.Success: idx0++; if (idx0 < 6) return BehaveResult.Running; Reset0(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;
            }
        case 4: switch (Tick3(sender))
            {
                case BehaveResult.Running: return BehaveResult.Running;
                case BehaveResult.Success: idx0++; if (idx0 < 6) return BehaveResult.Running; Reset0(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;
            }
        case 5: switch (Tick4(sender))
            {
                case BehaveResult.Running: return BehaveResult.Running;
                case BehaveResult.Success: idx0++; if (idx0 < 6) return BehaveResult.Running; Reset0(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;
            }
        }

        // Reached only when idx0 is outside 0..5. The branch is reset and treated as finished.
        Reset0(sender);
        return BehaveResult.Success;
    }

    // Reset function of the tree branch in frame 2.
    void Reset0(Tree sender)
    {
        // rst flags mark nodes ticked since their last reset. The guard keeps ResetAgent from
        // being issued for nodes that never ran, and keeps repeated resets from reaching handlers
        // twice.
        if (!rst0)
        {
            return;
        }

        // Children are reset in the same order the sequence ticks them.
        idx0 = 0;
        Reset1(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset3(sender);
        Reset4(sender);
        rst0 = false;
    }

    // Tick function of the tree branch in frame 3.
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        // 0.2 reaches the duration handler as ActiveFloatParameter.
        BehaveResult decoratorResult = sender.TickAgent(32, init1, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 32;

        switch (decoratorResult)
        {
        // Once the decorator succeeds, the look-at result decides this step. A Running result
        // keeps init1 false so the decorator's init handler is not called again.
        case BehaveResult.Success: switch (Tick2(sender))
            {
                case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
                default: init1 = false; return BehaveResult.Running;
            }
        // A failing duration decorator does not fail the tree. The look-at step is skipped and
        // counts as Success, so the sequence moves on to the animation.
        case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
        // While the decorator is still Running, look-at keeps ticking. Its own Success or Failure
        // is swallowed: only the look-at node is reset, so it restarts on the next tick, and the
        // step stays Running.
        default: switch (Tick2(sender))
                {
                    case BehaveResult.Success: Reset2(sender); break;
                    case BehaveResult.Failure: Reset2(sender); break;
                }

            init1 = false;
            return BehaveResult.Running;
        }
    }

    // Reset function of the tree branch in frame 3.
    void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }

        // init1 is set back to true so the next run calls the decorator's init handler again.
        init1 = true;
        sender.ResetAgent(32, sender, string.Empty, 0.2f);
        Reset2(sender);
        rst1 = false;
    }

    // Tick function of the tree branch in frame 4.
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        BehaveResult r = sender.TickAgent(18, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 18;
        // init2 stays false only while the action keeps returning Running. Any finished result
        // re-arms the init handler for the next run.
        init2 = r == BehaveResult.Running ? false : true;
        if (r == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (r == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    // Reset function of the tree branch in frame 4.
    void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }

        init2 = true;
        sender.ResetAgent(18, sender, string.Empty, 0f);
        rst2 = false;
    }

    // Tick function of the tree branch in frame 5.
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);

        BehaveResult r = sender.TickAgent(3, init3, sender, string.Empty, 0f);
        sender.LastTickedAction = 3;
        init3 = r == BehaveResult.Running ? false : true;
        if (r == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if (r == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    // Reset function of the tree branch in frame 5.
    void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }

        init3 = true;
        sender.ResetAgent(3, sender, string.Empty, 0f);
        rst3 = false;
    }

    // Tick function of the tree branch in frame 6.
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);

        // 1 and 1.1 are the float parameters of the two waits. The wait handler reads them as
        // ActiveFloatParameter.
        BehaveResult r = sender.TickAgent(29, init4, sender, string.Empty, 1f);
        sender.LastTickedAction = 29;
        init4 = r == BehaveResult.Running ? false : true;
        if (r == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if (r == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    // Reset function of the tree branch in frame 6.
    void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }

        init4 = true;
        sender.ResetAgent(29, sender, string.Empty, 1f);
        rst4 = false;
    }

    // Tick function of the tree branch in frame 12.
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);

        // This string reaches the animation handler as ActiveStringParameter. The reset below
        // passes the same string so the reset handler can tell which step is being reset.
        BehaveResult r = sender.TickAgent(23, init5, sender, "SnowballMakeGround", 0f);
        sender.LastTickedAction = 23;
        init5 = r == BehaveResult.Running ? false : true;
        if (r == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        if (r == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    // Reset function of the tree branch in frame 12.
    void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }

        init5 = true;
        sender.ResetAgent(23, sender, "SnowballMakeGround", 0f);
        rst5 = false;
    }

    // Tick function of the tree branch in frame 13.
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);

        BehaveResult r = sender.TickAgent(29, init6, sender, string.Empty, 1.1f);
        sender.LastTickedAction = 29;
        init6 = r == BehaveResult.Running ? false : true;
        if (r == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if (r == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    // Reset function of the tree branch in frame 13.
    void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }

        init6 = true;
        sender.ResetAgent(29, sender, string.Empty, 1.1f);
        rst6 = false;
    }

    // Tick function of the tree branch in frame 24.
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);

        BehaveResult r = sender.TickAgent(23, init7, sender, "ThrowSnowball", 0f);
        sender.LastTickedAction = 23;
        init7 = r == BehaveResult.Running ? false : true;
        if (r == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        if (r == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    // Reset function of the tree branch in frame 24.
    void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }

        init7 = true;
        sender.ResetAgent(23, sender, "ThrowSnowball", 0f);
        rst7 = false;
    }

    /// <summary>
    /// idx0 is the current step of the sequence, from 0 to 5. Each initN flag is true until its
    /// node first returns Running.
    /// </summary>
    int idx0 = 0;
    bool rst0 = false;
    bool init1 = true;
    bool rst1 = false;
    bool init2 = true;
    bool rst2 = false;
    bool init3 = true;
    bool rst3 = false;
    bool init4 = true;
    bool rst4 = false;
    bool init5 = true;
    bool rst5 = false;
    bool init6 = true;
    bool rst6 = false;
    bool init7 = true;
    bool rst7 = false;
}

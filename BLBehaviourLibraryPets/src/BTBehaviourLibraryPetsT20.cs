/*
 * Runs one pet behaviour tree as a set of node methods written out by hand. Tick sets up the
 * blackboard, then Tick0 walks down through numbered sequence, decorator, action and subtree
 * nodes. Each of those nodes keeps its own child index, first-tick flag and ticked-since-reset
 * flag in fields. Action and decorator nodes call TickAgent or ResetAgent on the sender with a
 * node id, and this class's TickAgent and ResetAgent send that id to forward delegates stored by
 * id, falling back to the active agent. Subtree nodes hand off to separate generated tree
 * instances, passing the sender's current agent and data. A Reset called during a tick is deferred
 * until Tick finishes, and each node's reset does work only if that node was ticked since its last
 * reset.
 */
using Behave.Runtime;

/// Behaviour Tree for root node
/// Allows direct access to the blackboard and library specific implementations of reset/tick
public class BTBehaviourLibraryPetsT20 : Behave.Runtime.Tree
{
    #region Instance

    /// <summary>
    /// Puts the blackboard fields back to their idle values and sets every node's first-tick flag.
    /// It then builds fresh subtree instances, runs runtime and base setup, and optionally reflects
    /// forwards from the agent. The constructor body runs after the field initializers, so the
    /// subtree objects assigned here replace the ones those initializers created.
    /// </summary>
    internal BTBehaviourLibraryPetsT20(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        // Minus one stands for no current component; SetActiveComponent overwrites it at the start
        // of every TickN method.
        activeComponent = -1;
        // TickAgent and ResetAgent also put activeID back to -1 when they finish, so -1 is its
        // value between dispatches.
        activeID = -1;
        activeStringParameter = string.Empty;
        // Unknown is the same value Reset writes for context, last action and last decorator, so a
        // new tree and a reset tree report alike.
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

        #region Initialisation

        // Component: WhilePlayerInRange
        init2 = true;

        // Component: WhileTargetNotInRange
        init4 = true;

        // Component: WhilePlayerInRange
        init6 = true;

        // Component: Stop
        init8 = true;

        // Component: StartAnimation
        init9 = true;

        // Component: FacePlayer
        init10 = true;

        // Component: WhilePlayerNotInRange
        init11 = true;

        // Component: Subtree
        // Node implements its own reset method, subtree will only call this
        ref12 = new BTBehaviourLibraryPetsT26();

        // Component: WhileTargetInRange
        init13 = true;

        // Component: WhileNotCreative
        init15 = true;

        // Component: WhileTargetIsLoot
        init17 = true;

        // Component: Subtree
        // Node implements its own reset method, subtree will only call this
        ref18 = new BTBehaviourLibraryPetsT21();

        // Component: Subtree
        // Node implements its own reset method, subtree will only call this
        ref19 = new BTBehaviourLibraryPetsT23();

        // Component: WhileTargetIsLoot
        init21 = true;

        // Component: Subtree
        // Node implements its own reset method, subtree will only call this
        ref22 = new BTBehaviourLibraryPetsT21();

        // Component: Subtree
        // Node implements its own reset method, subtree will only call this
        ref23 = new BTBehaviourLibraryPetsT26();

        // Component: WhilePlayerNotInRange
        init24 = true;

        // Component: WhilePlayerInRange
        init26 = true;

        // Component: Subtree
        // Node implements its own reset method, subtree will only call this
        ref27 = new BTBehaviourLibraryPetsT24();

        // Component: Subtree
        // Node implements its own reset method, subtree will only call this
        ref28 = new BTBehaviourLibraryPetsT25();

        // Component: Subtree
        // Node implements its own reset method, subtree will only call this
        ref29 = new BTBehaviourLibraryPetsT22();

        // Component: WhileAlive
        init30 = true;

        #endregion

        // Core.Init runs before base.Init here, and it is the only setup the parameterless
        // constructor performs.
        Behave.Runtime.Core.Init();
        // Reset local forwards
        if (resetRequest)
        {
        }
        // base.Init receives the agent before ReflectForwards is called, so the base tree is
        // initialised by the time forwards are reflected.
        base.Init(agent);
        // With reflectAgent false no forwards are reflected, so TickAgent and ResetAgent fall back
        // to the active agent until forwards are set by id through SetInitForward, SetTickForward
        // or SetResetForward.
        if (reflectAgent)
        {
            // The agent is passed as a plain object; a null agent reaches the null check in
            // ReflectForwards, and nothing is reflected.
            ReflectForwards(agent as object);
        }
    }
    /// <summary>
    /// Overload that always reflects forwards from the given agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT20(Behave.Runtime.IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Builds the tree without calling base.Init or reflecting forwards. Only the field
    /// initializers and Core.Init run, so every forward field stays null until set.
    /// </summary>
    internal BTBehaviourLibraryPetsT20()
    {
        Behave.Runtime.Core.Init();
    }

    #endregion

    #region Blackboard

    /// <summary>
    /// Component number of the TickN method most recently entered, written by SetActiveComponent
    /// and exposed through ActiveComponent.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id passed to the current TickAgent or ResetAgent call; both methods put it back to -1 when
    /// the call finishes.
    /// </summary>
    int activeID = -1;
    /// <summary>
    /// String argument of the node being dispatched, such as "idle" for id 23. TickAgent empties it
    /// afterwards, and so does the fallback path of ResetAgent.
    /// </summary>
    string activeStringParameter = string.Empty;
    /// <summary>
    /// Float argument of the node being dispatched, such as the 15, 10, 3 or 30 passed by the
    /// decorator nodes. TickAgent zeroes it afterwards, and so does the fallback path of
    /// ResetAgent.
    /// </summary>
    float activeFloatParameter;
    /// <summary>
    /// Agent passed to Tick or Reset. It is held only for the length of that call and nulled again
    /// afterwards, so ActiveAgent is null between calls.
    /// </summary>
    Behave.Runtime.IAgent activeAgent;
    /// <summary>
    /// Custom data passed to Tick or Reset. It follows the same lifetime as activeAgent and is
    /// handed to subtrees through sender.ActiveData.
    /// </summary>
    object activeData;
    /// <summary>
    /// Subtree instance that owns the current component, or null when the current component belongs
    /// to this tree; SetActiveComponent chooses it.
    /// </summary>
    Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time sampled at the start of the most recent Tick.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Latest action or decorator id, written only by the LastTickedAction and LastTickedDecorator
    /// setters.
    /// </summary>
    int lastTicked;
    /// <summary>
    /// True only while Tick is running Tick0; Reset reads it to decide whether to defer.
    /// </summary>
    bool tickActive;
    /// <summary>
    /// Set by Reset when it is called during a tick. Tick then performs the reset after the
    /// traversal, and that Reset call clears the flag.
    /// </summary>
    bool resetRequest;
    /// <summary>
    /// First-tick flag of the node being dispatched, copied from TickAgent's init argument and
    /// exposed as TickInit. It is not cleared after dispatch.
    /// </summary>
    bool init;
    /// <summary>
    /// Stored as the library enum but read and written as int through ActiveContext. Any int cast
    /// in is kept as it is, since an enum cast does not check the value.
    /// </summary>
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    /// <summary>
    /// Setting these through their properties also updates lastTicked. Reset writes the fields
    /// directly, so lastTicked keeps its previous id after a reset.
    /// </summary>
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    #region Data Slots

    // Component: WhilePlayerInRange
    bool init2 = true;

    // Component: WhileTargetNotInRange
    bool init4 = true;

    // Component: WhilePlayerInRange
    bool init6 = true;

    // Component: Stop
    bool init8 = true;

    // Component: StartAnimation
    bool init9 = true;

    // Component: FacePlayer
    bool init10 = true;

    // Component: WhilePlayerNotInRange
    bool init11 = true;

    // Component: Subtree
    // Node implements its own reset method, subtree will only call this
    BTBehaviourLibraryPetsT26 ref12 = new BTBehaviourLibraryPetsT26();

    // Component: WhileTargetInRange
    bool init13 = true;

    // Component: WhileNotCreative
    bool init15 = true;

    // Component: WhileTargetIsLoot
    bool init17 = true;

    // Component: Subtree
    // Node implements its own reset method, subtree will only call this
    BTBehaviourLibraryPetsT21 ref18 = new BTBehaviourLibraryPetsT21();

    // Component: Subtree
    // Node implements its own reset method, subtree will only call this
    BTBehaviourLibraryPetsT23 ref19 = new BTBehaviourLibraryPetsT23();

    // Component: WhileTargetIsLoot
    bool init21 = true;

    // Component: Subtree
    // Node implements its own reset method, subtree will only call this
    BTBehaviourLibraryPetsT21 ref22 = new BTBehaviourLibraryPetsT21();

    // Component: Subtree
    // Node implements its own reset method, subtree will only call this
    BTBehaviourLibraryPetsT26 ref23 = new BTBehaviourLibraryPetsT26();

    // Component: WhilePlayerNotInRange
    bool init24 = true;

    // Component: WhilePlayerInRange
    bool init26 = true;

    // Component: Subtree
    // Node implements its own reset method, subtree will only call this
    BTBehaviourLibraryPetsT24 ref27 = new BTBehaviourLibraryPetsT24();

    // Component: Subtree
    // Node implements its own reset method, subtree will only call this
    BTBehaviourLibraryPetsT25 ref28 = new BTBehaviourLibraryPetsT25();

    // Component: Subtree
    // Node implements its own reset method, subtree will only call this
    BTBehaviourLibraryPetsT22 ref29 = new BTBehaviourLibraryPetsT22();

    // Component: WhileAlive
    bool init30 = true;


    #endregion

    #endregion

    #region Forwards

    /// <summary>
    /// Each node type has three delegates. The IF field runs on a node's first tick, the TF field
    /// replaces the agent's Tick, and the RF field replaces the agent's Reset; names starting with
    /// A belong to actions and with D to decorators. A null field makes TickAgent or ResetAgent use
    /// the active agent instead.
    /// </summary>
    Behave.Runtime.TickForward AIFStop;
    Behave.Runtime.TickForward ATFStop;
    Behave.Runtime.ResetForward ARFStop;
    Behave.Runtime.TickForward AIFStartAnimation;
    Behave.Runtime.TickForward ATFStartAnimation;
    Behave.Runtime.ResetForward ARFStartAnimation;
    Behave.Runtime.TickForward AIFWait;
    Behave.Runtime.TickForward ATFWait;
    Behave.Runtime.ResetForward ARFWait;
    Behave.Runtime.TickForward AIFWalkRandomDir;
    Behave.Runtime.TickForward ATFWalkRandomDir;
    Behave.Runtime.ResetForward ARFWalkRandomDir;
    Behave.Runtime.TickForward AIFSeekTarget;
    Behave.Runtime.TickForward ATFSeekTarget;
    Behave.Runtime.ResetForward ARFSeekTarget;
    Behave.Runtime.TickForward AIFEvadeTarget;
    Behave.Runtime.TickForward ATFEvadeTarget;
    Behave.Runtime.ResetForward ARFEvadeTarget;
    Behave.Runtime.TickForward AIFSeekPlayer;
    Behave.Runtime.TickForward ATFSeekPlayer;
    Behave.Runtime.ResetForward ARFSeekPlayer;
    Behave.Runtime.TickForward AIFDieEffect;
    Behave.Runtime.TickForward ATFDieEffect;
    Behave.Runtime.ResetForward ARFDieEffect;
    Behave.Runtime.TickForward AIFTeleportToPlayer;
    Behave.Runtime.TickForward ATFTeleportToPlayer;
    Behave.Runtime.ResetForward ARFTeleportToPlayer;
    Behave.Runtime.TickForward AIFNotifyDeath;
    Behave.Runtime.TickForward ATFNotifyDeath;
    Behave.Runtime.ResetForward ARFNotifyDeath;
    Behave.Runtime.TickForward AIFPetLoseExperience;
    Behave.Runtime.TickForward ATFPetLoseExperience;
    Behave.Runtime.ResetForward ARFPetLoseExperience;
    Behave.Runtime.TickForward AIFDestroy;
    Behave.Runtime.TickForward ATFDestroy;
    Behave.Runtime.ResetForward ARFDestroy;
    Behave.Runtime.TickForward AIFFacePlayer;
    Behave.Runtime.TickForward ATFFacePlayer;
    Behave.Runtime.ResetForward ARFFacePlayer;
    Behave.Runtime.TickForward DIFDuration;
    Behave.Runtime.TickForward DTFDuration;
    Behave.Runtime.ResetForward DRFDuration;
    Behave.Runtime.TickForward DIFWhilePlayerInRange;
    Behave.Runtime.TickForward DTFWhilePlayerInRange;
    Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    Behave.Runtime.TickForward DIFWhileTargetInRange;
    Behave.Runtime.TickForward DTFWhileTargetInRange;
    Behave.Runtime.ResetForward DRFWhileTargetInRange;
    Behave.Runtime.TickForward DIFWhileNotCreative;
    Behave.Runtime.TickForward DTFWhileNotCreative;
    Behave.Runtime.ResetForward DRFWhileNotCreative;
    Behave.Runtime.TickForward DIFWhileTargetIsLoot;
    Behave.Runtime.TickForward DTFWhileTargetIsLoot;
    Behave.Runtime.ResetForward DRFWhileTargetIsLoot;
    Behave.Runtime.TickForward DIFWhileAlive;
    Behave.Runtime.TickForward DTFWhileAlive;
    Behave.Runtime.ResetForward DRFWhileAlive;

    #endregion

    #region Reflect Forwards

    /// <summary>
    /// Pairs each node id with a name for the base ReflectForwards overload. The same ids key the
    /// switches in TickAgent, ResetAgent and the three Set methods, so an id changed in one place
    /// has to match in the others.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target, such as a null agent coming from the constructor, skips every reflection
        // call.
        if (target != null)
        {
            ReflectForwards(target, 25, "StopAction");
            ReflectForwards(target, 23, "StartAnimationAction");
            ReflectForwards(target, 29, "WaitAction");
            ReflectForwards(target, 30, "WalkRandomDirAction");
            ReflectForwards(target, 22, "SeekTargetAction");
            ReflectForwards(target, 10, "EvadeTargetAction");
            ReflectForwards(target, 21, "SeekPlayerAction");
            ReflectForwards(target, 6, "DieEffectAction");
            ReflectForwards(target, 27, "TeleportToPlayerAction");
            ReflectForwards(target, 19, "NotifyDeathAction");
            ReflectForwards(target, 20, "PetLoseExperienceAction");
            ReflectForwards(target, 5, "DestroyAction");
            ReflectForwards(target, 11, "FacePlayerAction");
            ReflectForwards(target, 32, "DurationDecorator");
            ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
            ReflectForwards(target, 51, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
            ReflectForwards(target, 48, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 44, "WhileNotCreativeDecorator");
            ReflectForwards(target, 49, "WhileTargetIsLootDecorator");
            ReflectForwards(target, 40, "WhileAliveDecorator");
        }
    }

    #endregion

    #region Reset Forwards

    /// <summary>
    /// Hands each of the 63 forward fields (three for each of the 21 ids) by reference, together
    /// with target, to Resources.ClearDelegate. Passing by reference lets the helper replace the
    /// field itself. This method has no null check on target, unlike ReflectForwards.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
    }

    #endregion

    #region Component Implementation

    #region Tree 0

    /// <summary>
    /// True once Tick0 has run since the last Reset0. Reset0 returns at once while it is false, so
    /// a reset of an untouched node does no work.
    /// </summary>
    bool rst0;
    /// <summary>
    /// Index of the current child: 0 for the WhileAlive branch in Tick30, 1 for subtree ref29.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// Root sequence that ticks only the current child on each call and moves to the next child on
    /// the following tick. For example, with idx0 at 0, a Success from Tick30 makes idx0 1 and
    /// returns Running. The next tick runs Tick29, and its Success makes idx0 2, resets the
    /// sequence and returns Success.
    /// </summary>
    BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Set before any child runs so the Reset0 calls further down are not skipped by their own
        // guard.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        // On the first tick after construction, if each decorator check returns Success or
        // Running, the call chain runs Tick30, Tick1, Tick2, Tick3, Tick4, Tick5, Tick6, Tick7 and
        // Tick8. The first TickAgent calls are therefore ids 40, 46, 51, 46 and then action 25.
        switch (idx0)
        {
            case 0:
                result = Tick30(sender);
                break;
            case 1:
                result = Tick29(sender);
                break;
            // An idx0 outside 0 and 1 is handled as a finished sequence: the sequence resets and
            // reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                // Advancing the index without ticking the next child means each child of this
                // sequence gets at least one tick to itself.
                idx0 = idx0 + 1;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // Any child failure fails the whole sequence and rewinds it to the first child.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
        // A Running child keeps idx0 where it is, so the same child resumes on the next tick.
        return BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds the sequence and resets both children. Each child reset checks its own rst flag, so
    /// only children ticked since their last reset do work.
    /// </summary>
    void Reset0(Behave.Runtime.Tree sender)
    {
        if (rst0 == false) { return; }
        idx0 = 0;
        Reset30(sender);
        Reset29(sender);
        // Cleared last, so a second Reset0 before the next tick returns at once.
        rst0 = false;
    }
    #endregion

    #region Tree 1

    bool rst1;
    int idx1 = 0;
    /// <summary>
    /// Sequence of the id 46 branch with float 15 (Tick2) followed by the id 47 branch with float
    /// 15 (Tick24). It steps one child per tick like Tick0.
    /// </summary>
    BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result;
        switch (idx1)
        {
            case 0:
                result = Tick2(sender);
                break;
            case 1:
                result = Tick24(sender);
                break;
            default:
                Reset1(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx1 = idx1 + 1;
                if (idx1 >= 2)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                // After Tick2 succeeds, Tick24 is first ticked on the next call rather than in
                // this one.
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Reached from Reset30, so resetting the top decorator also rewinds this sequence and both of
    /// its branches.
    /// </summary>
    void Reset1(Behave.Runtime.Tree sender)
    {
        if (rst1 == false) { return; }
        idx1 = 0;
        Reset2(sender);
        Reset24(sender);
        rst1 = false;
    }
    #endregion

    #region Tree 2

    bool rst2;
    /// <summary>
    /// Decorator node that asks sender.TickAgent about id 46 with float 15 and acts on the result.
    /// Success ticks the child and passes its finished result up. Failure resets this branch and
    /// returns Success, so a false check lets the parent sequence move on. Running still ticks the
    /// child but only restarts that child when it finishes, keeping the decorator itself running.
    /// </summary>
    BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // init2 is true on the first tick after a reset, and that makes TickAgent run the init
        // forward for id 46 before its tick forward.
        BehaveResult result = sender.TickAgent(46, init2, sender, string.Empty, 15f);
        // Recorded on the sender. When the sender is this tree, the property setter also copies 46
        // into lastTicked.
        sender.LastTickedDecorator = 46;
        switch (result)
        {
            case BehaveResult.Success:
                // When the check succeeds the child runs in the same call, so a Success from both
                // finishes the branch on this tick.
                BehaveResult forward = Tick3(sender);
                switch (forward)
                {
                    case BehaveResult.Success:
                        Reset2(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset2(sender);
                        return BehaveResult.Failure;
                    default:
                        // Cleared only while the branch keeps running, so the next TickAgent call
                        // for id 46 is not treated as a first tick.
                        init2 = false;
                        return BehaveResult.Running;
                }
            // A failed check is reported upward as Success, not Failure.
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Success;
            // On Running the child is ticked anyway. Inside the inner switch, goto case jumps from
            // Success to the Failure case of that same switch. Either finished result therefore
            // resets only Tick3's sequence, the decorator returns Running, and the child starts
            // over next tick.
            default:
                BehaveResult forwardNI = Tick3(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset3(sender);
                        break;
                }
                init2 = false;
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init2 back so the next tick counts as a first tick, asks the sender to reset node 46
    /// with the float it was ticked with, then resets the child sequence.
    /// </summary>
    void Reset2(Behave.Runtime.Tree sender)
    {
        if (rst2 == false) { return; }
        init2 = true;
        sender.ResetAgent(46, sender, string.Empty, 15f);
        Reset3(sender);
        rst2 = false;
    }
    #endregion

    #region Tree 3

    bool rst3;
    int idx3 = 0;
    /// <summary>
    /// Sequence under the first id 46 check: the id 51 branch (Tick4) first, then the id 48 branch
    /// (Tick13). Both use float 10.
    /// </summary>
    BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result;
        switch (idx3)
        {
            case 0:
                result = Tick4(sender);
                break;
            case 1:
                result = Tick13(sender);
                break;
            default:
                Reset3(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx3 = idx3 + 1;
                if (idx3 >= 2)
                {
                    Reset3(sender);
                    return BehaveResult.Success;
                }
                // Tick13 is reached only on a later tick, after the id 51 branch has reported
                // Success.
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset3(Behave.Runtime.Tree sender)
    {
        if (rst3 == false) { return; }
        idx3 = 0;
        Reset4(sender);
        Reset13(sender);
        rst3 = false;
    }
    #endregion

    #region Tree 4

    bool rst4;
    /// <summary>
    /// Decorator for id 51 with float 10, following the same result rules as Tick2; its child is
    /// the sequence in Tick5.
    /// </summary>
    BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(51, init4, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 51;
        switch (result)
        {
            case BehaveResult.Success:
                BehaveResult forward = Tick5(sender);
                switch (forward)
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
            // A failed id 51 check skips Tick5 and counts as Success, so Tick3 moves on to Tick13
            // on a later tick.
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Success;
            default:
                BehaveResult forwardNI = Tick5(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset5(sender);
                        break;
                }
                init4 = false;
                return BehaveResult.Running;
        }
    }
    void Reset4(Behave.Runtime.Tree sender)
    {
        if (rst4 == false) { return; }
        init4 = true;
        sender.ResetAgent(51, sender, string.Empty, 10f);
        Reset5(sender);
        rst4 = false;
    }
    #endregion

    #region Tree 5

    bool rst5;
    int idx5 = 0;
    /// <summary>
    /// Sequence of the id 46 branch with float 3 (Tick6) followed by the id 47 branch with float 3
    /// (Tick11).
    /// </summary>
    BehaveResult Tick5(Behave.Runtime.Tree sender)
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
                result = Tick11(sender);
                break;
            default:
                Reset5(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx5 = idx5 + 1;
                if (idx5 >= 2)
                {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
                // Returning Running after Tick6 succeeds means the Tick11 branch is checked only
                // on the next tick.
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset5(Behave.Runtime.Tree sender)
    {
        if (rst5 == false) { return; }
        idx5 = 0;
        Reset6(sender);
        Reset11(sender);
        rst5 = false;
    }
    #endregion

    #region Tree 6

    bool rst6;
    /// <summary>
    /// Decorator for id 46 again, here with float 3 instead of 15. TickAgent reaches the same id 46
    /// forwards every time; only the float stored as ActiveFloatParameter differs between the three
    /// id 46 nodes.
    /// </summary>
    BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(46, init6, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 46;
        switch (result)
        {
            case BehaveResult.Success:
                BehaveResult forward = Tick7(sender);
                switch (forward)
                {
                    case BehaveResult.Success:
                        Reset6(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset6(sender);
                        return BehaveResult.Failure;
                    default:
                        init6 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Success;
            default:
                BehaveResult forwardNI = Tick7(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset7(sender);
                        break;
                }
                init6 = false;
                return BehaveResult.Running;
        }
    }
    void Reset6(Behave.Runtime.Tree sender)
    {
        if (rst6 == false) { return; }
        init6 = true;
        sender.ResetAgent(46, sender, string.Empty, 3f);
        Reset7(sender);
        rst6 = false;
    }
    #endregion

    #region Tree 7

    bool rst7;
    int idx7 = 0;
    /// <summary>
    /// Sequence of the actions with ids 25, 23 and 11. Unlike the other sequences, it moves to the
    /// next child within the same tick by calling itself. If all three succeed at once, idx7 goes
    /// from 0 to 1 to 2 to 3 over three nested calls; the innermost call resets the sequence, and
    /// Success returns back up the chain.
    /// </summary>
    BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result;
        switch (idx7)
        {
            case 0:
                result = Tick8(sender);
                break;
            case 1:
                result = Tick9(sender);
                break;
            case 2:
                result = Tick10(sender);
                break;
            default:
                Reset7(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx7 = idx7 + 1;
                if (idx7 >= 3)
                {
                    Reset7(sender);
                    return BehaveResult.Success;
                }
                else
                {
                    // The recursion is at most three levels deep, because each level first raises
                    // idx7 by one and idx7 stops at 3.
                    return Tick7(sender);
                }
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
        }
        // A Running action leaves idx7 on that action, so the next tick resumes there instead of
        // starting again at id 25.
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets all three actions. Each action's reset calls ResetAgent only if that action was
    /// ticked since its last reset.
    /// </summary>
    void Reset7(Behave.Runtime.Tree sender)
    {
        if (rst7 == false) { return; }
        idx7 = 0;
        Reset8(sender);
        Reset9(sender);
        Reset10(sender);
        rst7 = false;
    }
    #endregion

    #region Tree 8

    bool rst8;
    /// <summary>
    /// Action node for id 25 with no parameters. The sender dispatches it, and a finished action
    /// resets itself before passing its result up.
    /// </summary>
    BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(25, init8, sender, string.Empty, 0f);
        sender.LastTickedAction = 25;
        // init8 stays false only while the action reports Running. Any finished result sets it
        // back to true, so a repeated run starts with the init forward again.
        init8 = ((result == BehaveResult.Running) ? false : true);
        if (result == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
        if (result == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset8(Behave.Runtime.Tree sender)
    {
        // Skipping unticked actions means ResetAgent for id 25 is not called for an action that
        // never started.
        if (rst8 == false) { return; }
        init8 = true;
        sender.ResetAgent(25, sender, string.Empty, 0f);
        rst8 = false;
    }
    #endregion

    #region Tree 9

    bool rst9;
    /// <summary>
    /// Same action pattern for id 23. It passes the string "idle" on both tick and reset, and
    /// TickAgent exposes that string as ActiveStringParameter while the forward or agent runs.
    /// </summary>
    BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(23, init9, sender, "idle", 0f);
        sender.LastTickedAction = 23;
        init9 = ((result == BehaveResult.Running) ? false : true);
        if (result == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
        if (result == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset9(Behave.Runtime.Tree sender)
    {
        if (rst9 == false) { return; }
        init9 = true;
        sender.ResetAgent(23, sender, "idle", 0f);
        rst9 = false;
    }
    #endregion

    #region Tree 10

    bool rst10;
    /// <summary>
    /// Same action pattern for id 11. Its Success is the third step that completes the Tick7
    /// sequence.
    /// </summary>
    BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(11, init10, sender, string.Empty, 0f);
        sender.LastTickedAction = 11;
        init10 = ((result == BehaveResult.Running) ? false : true);
        if (result == BehaveResult.Success) { Reset10(sender); return BehaveResult.Success; }
        if (result == BehaveResult.Failure) { Reset10(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset10(Behave.Runtime.Tree sender)
    {
        if (rst10 == false) { return; }
        init10 = true;
        sender.ResetAgent(11, sender, string.Empty, 0f);
        rst10 = false;
    }
    #endregion

    #region Tree 11

    bool rst11;
    /// <summary>
    /// Decorator for id 47 with float 3 guarding subtree ref12; it follows the same result rules as
    /// Tick2.
    /// </summary>
    BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = sender.TickAgent(47, init11, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 47;
        switch (result)
        {
            case BehaveResult.Success:
                BehaveResult forward = Tick12(sender);
                switch (forward)
                {
                    case BehaveResult.Success:
                        Reset11(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset11(sender);
                        return BehaveResult.Failure;
                    default:
                        init11 = false;
                        return BehaveResult.Running;
                }
            // A failed id 47 check counts as Success. With idx5 at 1, Tick5 then raises idx5 to 2
            // and reports Success.
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Success;
            default:
                BehaveResult forwardNI = Tick12(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset12(sender);
                        break;
                }
                init11 = false;
                return BehaveResult.Running;
        }
    }
    void Reset11(Behave.Runtime.Tree sender)
    {
        if (rst11 == false) { return; }
        init11 = true;
        sender.ResetAgent(47, sender, string.Empty, 3f);
        Reset12(sender);
        rst11 = false;
    }
    #endregion

    #region Tree 12

    bool rst12;
    /// <summary>
    /// Subtree node that ticks ref12 with the sender's current agent and data and resets the
    /// subtree once it finishes. SetActiveComponent(12) has already pointed activeReferenceTree at
    /// ref12.
    /// </summary>
    BehaveResult Tick12(Behave.Runtime.Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        // When the sender is this tree, sender.ActiveAgent and sender.ActiveData are the agent and
        // data given to the current Tick.
        BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset12(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Passes the sender's agent and data to the subtree's Reset. It does work only if Tick12 has
    /// run since the last reset.
    /// </summary>
    void Reset12(Behave.Runtime.Tree sender)
    {
        if (rst12 == false) { return; }
        ref12.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst12 = false;
    }
    #endregion

    #region Tree 13

    bool rst13;
    /// <summary>
    /// Decorator for id 48 with float 10 over the Tick14 sequence. A failed check counts as
    /// Success, and that completes Tick3 when Tick3 is on its second child.
    /// </summary>
    BehaveResult Tick13(Behave.Runtime.Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = sender.TickAgent(48, init13, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 48;
        switch (result)
        {
            case BehaveResult.Success:
                BehaveResult forward = Tick14(sender);
                switch (forward)
                {
                    case BehaveResult.Success:
                        Reset13(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset13(sender);
                        return BehaveResult.Failure;
                    default:
                        init13 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Success;
            default:
                BehaveResult forwardNI = Tick14(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset14(sender);
                        break;
                }
                init13 = false;
                return BehaveResult.Running;
        }
    }
    void Reset13(Behave.Runtime.Tree sender)
    {
        if (rst13 == false) { return; }
        init13 = true;
        sender.ResetAgent(48, sender, string.Empty, 10f);
        Reset14(sender);
        rst13 = false;
    }
    #endregion

    #region Tree 14

    bool rst14;
    int idx14 = 0;
    /// <summary>
    /// Sequence of the id 44 branch (Tick15) followed by the Tick20 sequence.
    /// </summary>
    BehaveResult Tick14(Behave.Runtime.Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result;
        switch (idx14)
        {
            case 0:
                result = Tick15(sender);
                break;
            case 1:
                result = Tick20(sender);
                break;
            default:
                Reset14(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx14 = idx14 + 1;
                if (idx14 >= 2)
                {
                    Reset14(sender);
                    return BehaveResult.Success;
                }
                // Tick20 starts on the tick after the id 44 branch reports Success.
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset14(Behave.Runtime.Tree sender)
    {
        if (rst14 == false) { return; }
        idx14 = 0;
        Reset15(sender);
        Reset20(sender);
        rst14 = false;
    }
    #endregion

    #region Tree 15

    bool rst15;
    /// <summary>
    /// Decorator for id 44 with float 0 guarding the Tick16 sequence. A failed check lets Tick14 go
    /// on to Tick20 on the next tick.
    /// </summary>
    BehaveResult Tick15(Behave.Runtime.Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result = sender.TickAgent(44, init15, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 44;
        switch (result)
        {
            case BehaveResult.Success:
                BehaveResult forward = Tick16(sender);
                switch (forward)
                {
                    case BehaveResult.Success:
                        Reset15(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset15(sender);
                        return BehaveResult.Failure;
                    default:
                        init15 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset15(sender);
                return BehaveResult.Success;
            default:
                BehaveResult forwardNI = Tick16(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset16(sender);
                        break;
                }
                init15 = false;
                return BehaveResult.Running;
        }
    }
    void Reset15(Behave.Runtime.Tree sender)
    {
        if (rst15 == false) { return; }
        init15 = true;
        sender.ResetAgent(44, sender, string.Empty, 0f);
        Reset16(sender);
        rst15 = false;
    }
    #endregion

    #region Tree 16

    bool rst16;
    int idx16 = 0;
    /// <summary>
    /// Sequence of the first id 49 branch over ref18 (Tick17), followed by subtree ref19.
    /// </summary>
    BehaveResult Tick16(Behave.Runtime.Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult result;
        switch (idx16)
        {
            case 0:
                result = Tick17(sender);
                break;
            case 1:
                result = Tick19(sender);
                break;
            default:
                Reset16(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx16 = idx16 + 1;
                if (idx16 >= 2)
                {
                    Reset16(sender);
                    return BehaveResult.Success;
                }
                // ref19 is first ticked on the call after the id 49 branch finishes with Success.
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset16(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset16(Behave.Runtime.Tree sender)
    {
        if (rst16 == false) { return; }
        idx16 = 0;
        Reset17(sender);
        Reset19(sender);
        rst16 = false;
    }
    #endregion

    #region Tree 17

    bool rst17;
    /// <summary>
    /// Decorator for id 49 with float 0 over subtree ref18. It reaches the same id 49 forwards as
    /// Tick21 but keeps its own init17 flag.
    /// </summary>
    BehaveResult Tick17(Behave.Runtime.Tree sender)
    {
        rst17 = true;
        SetActiveComponent(17);
        BehaveResult result = sender.TickAgent(49, init17, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 49;
        switch (result)
        {
            case BehaveResult.Success:
                BehaveResult forward = Tick18(sender);
                switch (forward)
                {
                    case BehaveResult.Success:
                        Reset17(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset17(sender);
                        return BehaveResult.Failure;
                    default:
                        init17 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset17(sender);
                return BehaveResult.Success;
            default:
                BehaveResult forwardNI = Tick18(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset18(sender);
                        break;
                }
                init17 = false;
                return BehaveResult.Running;
        }
    }
    void Reset17(Behave.Runtime.Tree sender)
    {
        if (rst17 == false) { return; }
        init17 = true;
        sender.ResetAgent(49, sender, string.Empty, 0f);
        Reset18(sender);
        rst17 = false;
    }
    #endregion

    #region Tree 18

    bool rst18;
    /// <summary>
    /// Subtree node for ref18. ref18 is a separate BTBehaviourLibraryPetsT21 instance from ref22,
    /// so each keeps its own running state.
    /// </summary>
    BehaveResult Tick18(Behave.Runtime.Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result = ref18.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset18(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset18(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset18(Behave.Runtime.Tree sender)
    {
        if (rst18 == false) { return; }
        ref18.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst18 = false;
    }
    #endregion

    #region Tree 19

    bool rst19;
    /// <summary>
    /// Subtree node for ref19. It is reached only after the Tick17 branch reports Success, which
    /// includes the case where the id 49 check fails.
    /// </summary>
    BehaveResult Tick19(Behave.Runtime.Tree sender)
    {
        rst19 = true;
        SetActiveComponent(19);
        BehaveResult result = ref19.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset19(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset19(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset19(Behave.Runtime.Tree sender)
    {
        if (rst19 == false) { return; }
        ref19.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst19 = false;
    }
    #endregion

    #region Tree 20

    bool rst20;
    int idx20 = 0;
    /// <summary>
    /// Second sequence under Tick14: the id 49 branch over ref22 first, then subtree ref23.
    /// </summary>
    BehaveResult Tick20(Behave.Runtime.Tree sender)
    {
        rst20 = true;
        SetActiveComponent(20);
        BehaveResult result;
        switch (idx20)
        {
            case 0:
                result = Tick21(sender);
                break;
            case 1:
                result = Tick23(sender);
                break;
            default:
                Reset20(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx20 = idx20 + 1;
                if (idx20 >= 2)
                {
                    Reset20(sender);
                    return BehaveResult.Success;
                }
                // After the id 49 branch succeeds, ref23 starts on the following tick.
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset20(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset20(Behave.Runtime.Tree sender)
    {
        if (rst20 == false) { return; }
        idx20 = 0;
        Reset21(sender);
        Reset23(sender);
        rst20 = false;
    }
    #endregion

    #region Tree 21

    bool rst21;
    /// <summary>
    /// Decorator for id 49 with float 0 over ref22, matching Tick17 in id and parameters. Because
    /// init21 is a separate field, the first tick here still runs the init forward even if Tick17
    /// ran earlier.
    /// </summary>
    BehaveResult Tick21(Behave.Runtime.Tree sender)
    {
        rst21 = true;
        SetActiveComponent(21);
        BehaveResult result = sender.TickAgent(49, init21, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 49;
        switch (result)
        {
            case BehaveResult.Success:
                BehaveResult forward = Tick22(sender);
                switch (forward)
                {
                    case BehaveResult.Success:
                        Reset21(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset21(sender);
                        return BehaveResult.Failure;
                    default:
                        init21 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset21(sender);
                return BehaveResult.Success;
            default:
                BehaveResult forwardNI = Tick22(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset22(sender);
                        break;
                }
                init21 = false;
                return BehaveResult.Running;
        }
    }
    void Reset21(Behave.Runtime.Tree sender)
    {
        if (rst21 == false) { return; }
        init21 = true;
        sender.ResetAgent(49, sender, string.Empty, 0f);
        Reset22(sender);
        rst21 = false;
    }
    #endregion

    #region Tree 22

    bool rst22;
    /// <summary>
    /// Subtree node for ref22, run under the second id 49 check.
    /// </summary>
    BehaveResult Tick22(Behave.Runtime.Tree sender)
    {
        rst22 = true;
        SetActiveComponent(22);
        BehaveResult result = ref22.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset22(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset22(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset22(Behave.Runtime.Tree sender)
    {
        if (rst22 == false) { return; }
        ref22.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst22 = false;
    }
    #endregion

    #region Tree 23

    bool rst23;
    /// <summary>
    /// Subtree node for ref23, a BTBehaviourLibraryPetsT26 instance separate from ref12.
    /// </summary>
    BehaveResult Tick23(Behave.Runtime.Tree sender)
    {
        rst23 = true;
        SetActiveComponent(23);
        BehaveResult result = ref23.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset23(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset23(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset23(Behave.Runtime.Tree sender)
    {
        if (rst23 == false) { return; }
        ref23.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst23 = false;
    }
    #endregion

    #region Tree 24

    bool rst24;
    /// <summary>
    /// Decorator for id 47 with float 15 over the Tick25 sequence. It is the second child of Tick1
    /// and runs once the Tick2 branch has reported Success.
    /// </summary>
    BehaveResult Tick24(Behave.Runtime.Tree sender)
    {
        rst24 = true;
        SetActiveComponent(24);
        BehaveResult result = sender.TickAgent(47, init24, sender, string.Empty, 15f);
        sender.LastTickedDecorator = 47;
        switch (result)
        {
            case BehaveResult.Success:
                BehaveResult forward = Tick25(sender);
                switch (forward)
                {
                    case BehaveResult.Success:
                        Reset24(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset24(sender);
                        return BehaveResult.Failure;
                    default:
                        init24 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset24(sender);
                return BehaveResult.Success;
            default:
                BehaveResult forwardNI = Tick25(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset25(sender);
                        break;
                }
                init24 = false;
                return BehaveResult.Running;
        }
    }
    void Reset24(Behave.Runtime.Tree sender)
    {
        if (rst24 == false) { return; }
        init24 = true;
        sender.ResetAgent(47, sender, string.Empty, 15f);
        Reset25(sender);
        rst24 = false;
    }
    #endregion

    #region Tree 25

    bool rst25;
    int idx25 = 0;
    /// <summary>
    /// Sequence of the id 46 branch with float 30 over ref27 (Tick26), followed by subtree ref28.
    /// </summary>
    BehaveResult Tick25(Behave.Runtime.Tree sender)
    {
        rst25 = true;
        SetActiveComponent(25);
        BehaveResult result;
        switch (idx25)
        {
            case 0:
                result = Tick26(sender);
                break;
            case 1:
                result = Tick28(sender);
                break;
            default:
                Reset25(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx25 = idx25 + 1;
                if (idx25 >= 2)
                {
                    Reset25(sender);
                    return BehaveResult.Success;
                }
                // ref28 is first ticked on the call after the Tick26 branch succeeds.
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset25(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset25(Behave.Runtime.Tree sender)
    {
        if (rst25 == false) { return; }
        idx25 = 0;
        Reset26(sender);
        Reset28(sender);
        rst25 = false;
    }
    #endregion

    #region Tree 26

    bool rst26;
    /// <summary>
    /// Decorator for id 46 with float 30, the third node that dispatches id 46. Each of those nodes
    /// has its own init flag and float.
    /// </summary>
    BehaveResult Tick26(Behave.Runtime.Tree sender)
    {
        rst26 = true;
        SetActiveComponent(26);
        BehaveResult result = sender.TickAgent(46, init26, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 46;
        switch (result)
        {
            case BehaveResult.Success:
                BehaveResult forward = Tick27(sender);
                switch (forward)
                {
                    case BehaveResult.Success:
                        Reset26(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset26(sender);
                        return BehaveResult.Failure;
                    default:
                        init26 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset26(sender);
                return BehaveResult.Success;
            default:
                BehaveResult forwardNI = Tick27(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset27(sender);
                        break;
                }
                init26 = false;
                return BehaveResult.Running;
        }
    }
    void Reset26(Behave.Runtime.Tree sender)
    {
        if (rst26 == false) { return; }
        init26 = true;
        sender.ResetAgent(46, sender, string.Empty, 30f);
        Reset27(sender);
        rst26 = false;
    }
    #endregion

    #region Tree 27

    bool rst27;
    /// <summary>
    /// Subtree node for ref27, reached only while the id 46 check with float 30 returns Success or
    /// Running.
    /// </summary>
    BehaveResult Tick27(Behave.Runtime.Tree sender)
    {
        rst27 = true;
        SetActiveComponent(27);
        BehaveResult result = ref27.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset27(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset27(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset27(Behave.Runtime.Tree sender)
    {
        if (rst27 == false) { return; }
        ref27.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst27 = false;
    }
    #endregion

    #region Tree 28

    bool rst28;
    /// <summary>
    /// Subtree node for ref28, the second child of Tick25.
    /// </summary>
    BehaveResult Tick28(Behave.Runtime.Tree sender)
    {
        rst28 = true;
        SetActiveComponent(28);
        BehaveResult result = ref28.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset28(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset28(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset28(Behave.Runtime.Tree sender)
    {
        if (rst28 == false) { return; }
        ref28.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst28 = false;
    }
    #endregion

    #region Tree 29

    bool rst29;
    /// <summary>
    /// Subtree node for ref29, the second child of the root sequence. It is reached once the Tick30
    /// branch reports Success, including when the id 40 check fails.
    /// </summary>
    BehaveResult Tick29(Behave.Runtime.Tree sender)
    {
        rst29 = true;
        SetActiveComponent(29);
        BehaveResult result = ref29.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset29(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset29(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset29(Behave.Runtime.Tree sender)
    {
        if (rst29 == false) { return; }
        ref29.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst29 = false;
    }
    #endregion

    #region Tree 30

    bool rst30;
    /// <summary>
    /// Decorator for id 40 with float 0 at the top of the tree, wrapping the Tick1 sequence. While
    /// its check returns Success or Running, every node below runs under it.
    /// </summary>
    BehaveResult Tick30(Behave.Runtime.Tree sender)
    {
        rst30 = true;
        SetActiveComponent(30);
        BehaveResult result = sender.TickAgent(40, init30, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 40;
        switch (result)
        {
            case BehaveResult.Success:
                BehaveResult forward = Tick1(sender);
                switch (forward)
                {
                    case BehaveResult.Success:
                        Reset30(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset30(sender);
                        return BehaveResult.Failure;
                    default:
                        init30 = false;
                        return BehaveResult.Running;
                }
            // A failed id 40 check resets the whole Tick1 branch through Reset30 and returns
            // Success, so Tick0 moves on to ref29 on the next tick.
            case BehaveResult.Failure:
                Reset30(sender);
                return BehaveResult.Success;
            default:
                BehaveResult forwardNI = Tick1(sender);
                switch (forwardNI)
                {
                    case BehaveResult.Success:
                        goto case BehaveResult.Failure;
                    case BehaveResult.Failure:
                        Reset1(sender);
                        break;
                }
                init30 = false;
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Reset1 here reaches every node under Tick1, and each one stops at its own rst guard.
    /// </summary>
    void Reset30(Behave.Runtime.Tree sender)
    {
        if (rst30 == false) { return; }
        init30 = true;
        sender.ResetAgent(40, sender, string.Empty, 0f);
        Reset1(sender);
        rst30 = false;
    }
    #endregion

    #endregion

    #region Library Members

    /// <summary>
    /// Custom library
    /// </summary>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

    /// <summary>
    /// Defines if this instance is running, is true during tick
    /// </summary>
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Get or set context of currently ticked subtree
    /// Somewhat dirty way to handle contexts
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    /// <summary>
    /// Frequency in ticks/second
    /// </summary>
    public override float Frequency { get { return 3.0f; } }

    /// <summary>
    /// ID of active action, only valid inside Agent.Tick/Reset
    /// </summary>
    public override int ActiveID { get { return activeID; } }

    /// <summary>
    /// Parameter used for generic tree traversal
    /// </summary>
    public override string ActiveStringParameter { get { return activeStringParameter; } }

    /// <summary>
    /// Parameter used for generic tree traversal
    /// </summary>
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    /// <summary>
    /// active agent, agent of active sub-tree
    /// </summary>
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }

    /// <summary>
    /// Custom data object passed during ticking
    /// </summary>
    public override object ActiveData { get { return activeData; } }

    /// <summary>
    /// ID of the most recently ticked node
    /// </summary>
    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// ID of the most recently ticked action node
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }

    /// <summary>
    /// ID of the most recently ticked decorator node
    /// </summary>
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    /// <summary>
    /// Tick asset time of the most recent tick
    /// </summary>
    public override float LastTickTime { get { return lastTickTime; } }

    /// <summary>
    /// Name of the Behaviour Tree
    /// </summary>
    public override string Name { get { return "CAT/CatBehaviour"; } }

    /// <summary>
    /// string representation of this instance
    /// </summary>
    /// <returns>Name of the tree</returns>
    public override string ToString() { return Name; }

    /// <summary>
    /// ID of the Component that is currently ticked/reset, only valid during tick/reset, -1 outside tick/reset
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }

    /// <summary>
    /// is true for the first component that is ticked since construction or last reset
    /// </summary>
    public override bool TickInit { get { return init; } }

    /// <summary>
    /// Tree that is currently executed, null outside of tick/reset, "this" if the active component belongs to this tree, any other tree (or null) if it has been traversed by subtree/external reference
    /// </summary>
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    /// <summary>
    /// Size of tree data descriptor in bytes
    /// </summary>
    public override int DataSize { get { return 669; } }

    /// <summary>
    /// Whether debug data is in assets
    /// </summary>
    public override bool DebugAvailable { get { return false; } }

    /// <summary>
    /// Descriptor as byte array
    /// </summary>
    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// Is plugged in
    /// </summary>
    public override bool Plugged
    {
        // Always reports true.
        get
        {
            return true;
        }
        // Assigned values are discarded, so Plugged stays true.
        set
        {
        }
    }

    /// <summary>
    /// Records the component number. For the eight subtree node numbers it also points
    /// activeReferenceTree at that subtree instance, and every other number sets it to null. For
    /// example, Tick11 sets null, and Tick12 then sets ref12. These are the numbers of the TickN
    /// methods, not the action and decorator ids that TickAgent receives.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 27:
                activeReferenceTree = ref27;
                break;
            case 28:
                activeReferenceTree = ref28;
                break;
            case 29:
                activeReferenceTree = ref29;
                break;
            case 12:
                activeReferenceTree = ref12;
                break;
            case 18:
                activeReferenceTree = ref18;
                break;
            case 19:
                activeReferenceTree = ref19;
                break;
            case 22:
                activeReferenceTree = ref22;
                break;
            case 23:
                activeReferenceTree = ref23;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Ticks the Behavious Tree from beginning
    /// </summary>
    /// <param name="agent">Executing Agent</param>
    /// <param name="sender">Sender of Decorator/Action Nodes (usually pass "this" from agent)</param>
    /// <param name="data">Custom data passed to actions and decorators</param>
    /// <returns>Success/Failure if tree finished, Running if ongoing</returns>
    public override BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Raised before any node runs, so a Reset called from inside a forward or agent is
        // deferred instead of rewinding nodes mid-traversal.
        tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        // Resources.Time is sampled once per Tick and exposed as LastTickTime.
        this.lastTickTime = Resources.Time;
        // The sender is handed down rather than this, so every TickAgent, ResetAgent and
        // LastTicked update below goes through the sender.
        BehaveResult result = Tick0(sender);
        // Agent and data are nulled before the deferred reset; Reset then sets them again from its
        // own arguments.
        this.activeData = null;
        this.activeAgent = null;
        tickActive = false;
        // A reset requested during the traversal happens here, with the same agent, sender and
        // data. The result computed by Tick0 is still returned unchanged.
        if (resetRequest) { Reset(agent, sender, data); }
        return result;
    }
    /// <summary>
    /// Resets the Behaviour Tree
    /// </summary>
    /// <param name="agent">Executing Agent</param>
    /// <param name="sender">Sender of Decorator/Action Nodes (usually pass "this" from agent)</param>
    /// <param name="data">Custom data passed to actions and decorators</param>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Inside a tick only the request is recorded; Tick performs the reset after Tick0 returns.
        if (tickActive) { resetRequest = true; return; }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 walks the tree, but each node returns at once unless it was ticked since its last
        // reset.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Set directly rather than through the properties, so lastTicked keeps its previous id.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Ticks the node with given ID
    /// </summary>
    /// <param name="id">ID of the node that will be executed</param>
    /// <param name="init">True if its the first time after reset the node is executed</param>
    /// <param name="sender">Sender of the command</param>
    /// <param name="stringParameter">Generic string parameter, used for save/load and set/get operations</param>
    /// <param name="floatParameter">Generic float parameter, used for save/load and set/get operations</param>
    /// <returns>Success/Failure if node finished, Running if ongoing</returns>
    public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        // Id, first-tick flag and parameters are stored before dispatch, so the forward or agent
        // can read them through ActiveID, TickInit, ActiveStringParameter and
        // ActiveFloatParameter.
        activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // Every case follows one pattern. On a first tick the init forward runs first, and only a
        // Failure from it ends the call with Failure; Success or Running goes on to the tick. The
        // result is then the tick forward's result or, if no tick forward is set,
        // sender.ActiveAgent.Tick. For example, id 23 with init true, an init forward returning
        // Running and a tick forward returning Success gives Success.
        switch (id)
        {
            case 19: // NotifyDeath Action
                {
                    if (init)
                    {
                        if (AIFNotifyDeath != null)
                        {
                            // Only Failure from the init forward stops the node; in that case the
                            // tick forward does not run on this call.
                            BehaveResult initResult = AIFNotifyDeath(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFNotifyDeath != null)
                    {
                        result = ATFNotifyDeath(sender);
                        break;
                    }
                    else
                    {
                        // The fallback needs a non-null sender.ActiveAgent. When the sender is
                        // this tree, that holds only during Tick or Reset.
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 20: // PetLoseExperience Action
                {
                    if (init)
                    {
                        if (AIFPetLoseExperience != null)
                        {
                            BehaveResult initResult = AIFPetLoseExperience(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFPetLoseExperience != null)
                    {
                        result = ATFPetLoseExperience(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 21: // SeekPlayer Action
                {
                    if (init)
                    {
                        if (AIFSeekPlayer != null)
                        {
                            BehaveResult initResult = AIFSeekPlayer(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFSeekPlayer != null)
                    {
                        result = ATFSeekPlayer(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 22: // SeekTarget Action
                {
                    if (init)
                    {
                        if (AIFSeekTarget != null)
                        {
                            BehaveResult initResult = AIFSeekTarget(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFSeekTarget != null)
                    {
                        result = ATFSeekTarget(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 23: // StartAnimation Action
                {
                    if (init)
                    {
                        if (AIFStartAnimation != null)
                        {
                            BehaveResult initResult = AIFStartAnimation(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 5: // Destroy Action
                {
                    if (init)
                    {
                        if (AIFDestroy != null)
                        {
                            BehaveResult initResult = AIFDestroy(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFDestroy != null)
                    {
                        result = ATFDestroy(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 6: // DieEffect Action
                {
                    if (init)
                    {
                        if (AIFDieEffect != null)
                        {
                            BehaveResult initResult = AIFDieEffect(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFDieEffect != null)
                    {
                        result = ATFDieEffect(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 10: // EvadeTarget Action
                {
                    if (init)
                    {
                        if (AIFEvadeTarget != null)
                        {
                            BehaveResult initResult = AIFEvadeTarget(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFEvadeTarget != null)
                    {
                        result = ATFEvadeTarget(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 11: // FacePlayer Action
                {
                    if (init)
                    {
                        if (AIFFacePlayer != null)
                        {
                            BehaveResult initResult = AIFFacePlayer(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFFacePlayer != null)
                    {
                        result = ATFFacePlayer(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 25: // Stop Action
                {
                    if (init)
                    {
                        if (AIFStop != null)
                        {
                            BehaveResult initResult = AIFStop(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFStop != null)
                    {
                        result = ATFStop(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 27: // TeleportToPlayer Action
                {
                    if (init)
                    {
                        if (AIFTeleportToPlayer != null)
                        {
                            BehaveResult initResult = AIFTeleportToPlayer(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFTeleportToPlayer != null)
                    {
                        result = ATFTeleportToPlayer(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 29: // Wait Action
                {
                    if (init)
                    {
                        if (AIFWait != null)
                        {
                            BehaveResult initResult = AIFWait(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFWait != null)
                    {
                        result = ATFWait(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 30: // WalkRandomDir Action
                {
                    if (init)
                    {
                        if (AIFWalkRandomDir != null)
                        {
                            BehaveResult initResult = AIFWalkRandomDir(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (ATFWalkRandomDir != null)
                    {
                        result = ATFWalkRandomDir(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 32: // Duration Decorator
                {
                    if (init)
                    {
                        if (DIFDuration != null)
                        {
                            BehaveResult initResult = DIFDuration(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (DTFDuration != null)
                    {
                        result = DTFDuration(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            // Decorator cases use the same init-then-tick pattern as the actions. The TickN
            // decorator methods read the result as the check's Success, Failure or Running.
            case 40: // WhileAlive Decorator
                {
                    if (init)
                    {
                        if (DIFWhileAlive != null)
                        {
                            BehaveResult initResult = DIFWhileAlive(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (DTFWhileAlive != null)
                    {
                        result = DTFWhileAlive(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 44: // WhileNotCreative Decorator
                {
                    if (init)
                    {
                        if (DIFWhileNotCreative != null)
                        {
                            BehaveResult initResult = DIFWhileNotCreative(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (DTFWhileNotCreative != null)
                    {
                        result = DTFWhileNotCreative(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 46: // WhilePlayerInRange Decorator
                {
                    if (init)
                    {
                        if (DIFWhilePlayerInRange != null)
                        {
                            BehaveResult initResult = DIFWhilePlayerInRange(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (DTFWhilePlayerInRange != null)
                    {
                        result = DTFWhilePlayerInRange(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 47: // WhilePlayerNotInRange Decorator
                {
                    if (init)
                    {
                        if (DIFWhilePlayerNotInRange != null)
                        {
                            BehaveResult initResult = DIFWhilePlayerNotInRange(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (DTFWhilePlayerNotInRange != null)
                    {
                        result = DTFWhilePlayerNotInRange(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 48: // WhileTargetInRange Decorator
                {
                    if (init)
                    {
                        if (DIFWhileTargetInRange != null)
                        {
                            BehaveResult initResult = DIFWhileTargetInRange(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (DTFWhileTargetInRange != null)
                    {
                        result = DTFWhileTargetInRange(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 49: // WhileTargetIsLoot Decorator
                {
                    if (init)
                    {
                        if (DIFWhileTargetIsLoot != null)
                        {
                            BehaveResult initResult = DIFWhileTargetIsLoot(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (DTFWhileTargetIsLoot != null)
                    {
                        result = DTFWhileTargetIsLoot(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            case 51: // WhileTargetNotInRange Decorator
                {
                    if (init)
                    {
                        if (DIFWhileTargetNotInRange != null)
                        {
                            BehaveResult initResult = DIFWhileTargetNotInRange(sender);
                            if (initResult == BehaveResult.Failure)
                            {
                                result = BehaveResult.Failure;
                                break;
                            }
                        }
                    }
                    if (DTFWhileTargetNotInRange != null)
                    {
                        result = DTFWhileTargetNotInRange(sender);
                        break;
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender); break;
                    }
                }
            // An id without a case is logged and fails the node. A decorator node treats that
            // Failure as a failed check, so it reports Success to its parent.
            default:
                {
                    Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = BehaveResult.Failure; break;
                }
        }
        // Every case leaves the switch through break, so these three fields are cleared after
        // every dispatch, including the init-failure and unknown-id paths.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>
    /// Resets the node with given ID
    /// </summary>
    /// <param name="id">ID of the node that will be reset</param>
    /// <param name="sender">Sender of the command</param>
    /// <param name="stringParameter">Generic string parameter, used for save/load and set/get operations</param>
    /// <param name="floatParameter">Generic float parameter, used for save/load and set/get operations</param>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // As in TickAgent, the id and parameters are stored before dispatch so the reset forward
        // or agent can read them.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // A matching reset forward replaces the agent's Reset and returns early, putting only
        // activeID back. The string and float parameters then stay set until the next TickAgent or
        // ResetAgent call overwrites them.
        switch (id)
        {
            case 19: // NotifyDeath Action
                {

                    if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
                    break;
                }
            case 20: // PetLoseExperience Action
                {

                    if (ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; }
                    break;
                }
            case 21: // SeekPlayer Action
                {

                    if (ARFSeekPlayer != null) { ARFSeekPlayer(sender); activeID = -1; return; }
                    break;
                }
            case 22: // SeekTarget Action
                {

                    if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
                    break;
                }
            case 23: // StartAnimation Action
                {

                    if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                    break;
                }
            case 5: // Destroy Action
                {

                    if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
                    break;
                }
            case 6: // DieEffect Action
                {

                    if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
                    break;
                }
            case 10: // EvadeTarget Action
                {

                    if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
                    break;
                }
            case 11: // FacePlayer Action
                {

                    if (ARFFacePlayer != null) { ARFFacePlayer(sender); activeID = -1; return; }
                    break;
                }
            case 25: // Stop Action
                {

                    if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
                    break;
                }
            case 27: // TeleportToPlayer Action
                {

                    if (ARFTeleportToPlayer != null) { ARFTeleportToPlayer(sender); activeID = -1; return; }
                    break;
                }
            case 29: // Wait Action
                {

                    if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
                    break;
                }
            case 30: // WalkRandomDir Action
                {

                    if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
                    break;
                }
            case 32: // Duration Decorator
                {

                    if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
                    break;
                }
            case 40: // WhileAlive Decorator
                {

                    if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
                    break;
                }
            case 44: // WhileNotCreative Decorator
                {

                    if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }
                    break;
                }
            case 46: // WhilePlayerInRange Decorator
                {

                    if (DRFWhilePlayerInRange != null) { DRFWhilePlayerInRange(sender); activeID = -1; return; }
                    break;
                }
            case 47: // WhilePlayerNotInRange Decorator
                {

                    if (DRFWhilePlayerNotInRange != null) { DRFWhilePlayerNotInRange(sender); activeID = -1; return; }
                    break;
                }
            case 48: // WhileTargetInRange Decorator
                {

                    if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
                    break;
                }
            case 49: // WhileTargetIsLoot Decorator
                {

                    if (DRFWhileTargetIsLoot != null) { DRFWhileTargetIsLoot(sender); activeID = -1; return; }
                    break;
                }
            case 51: // WhileTargetNotInRange Decorator
                {

                    if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
                    break;
                }
        }
        // Reached when the id has no reset forward set, or has no case at all, since this switch
        // has no default; an unknown id is not logged here. Like TickAgent's fallback, this line
        // needs sender.ActiveAgent to be non-null.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Set any init forward
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        // Stores the delegate as the init forward for the id and returns true; an unknown id
        // returns false and changes nothing. Passing null clears the forward, so TickAgent skips
        // the init step for that id.
        switch (id)
        {
            case 19: { this.AIFNotifyDeath = init; break; }
            case 20: { this.AIFPetLoseExperience = init; break; }
            case 21: { this.AIFSeekPlayer = init; break; }
            case 22: { this.AIFSeekTarget = init; break; }
            case 23: { this.AIFStartAnimation = init; break; }
            case 5: { this.AIFDestroy = init; break; }
            case 6: { this.AIFDieEffect = init; break; }
            case 10: { this.AIFEvadeTarget = init; break; }
            case 11: { this.AIFFacePlayer = init; break; }
            case 25: { this.AIFStop = init; break; }
            case 27: { this.AIFTeleportToPlayer = init; break; }
            case 29: { this.AIFWait = init; break; }
            case 30: { this.AIFWalkRandomDir = init; break; }
            case 32: { this.DIFDuration = init; break; }
            case 40: { this.DIFWhileAlive = init; break; }
            case 44: { this.DIFWhileNotCreative = init; break; }
            case 46: { this.DIFWhilePlayerInRange = init; break; }
            case 47: { this.DIFWhilePlayerNotInRange = init; break; }
            case 48: { this.DIFWhileTargetInRange = init; break; }
            case 49: { this.DIFWhileTargetIsLoot = init; break; }
            case 51: { this.DIFWhileTargetNotInRange = init; break; }
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Set any tick forward
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        // Uses the same id mapping for tick forwards. A null delegate makes TickAgent fall back to
        // sender.ActiveAgent.Tick for that id.
        switch (id)
        {
            case 19: { this.ATFNotifyDeath = tick; break; }
            case 20: { this.ATFPetLoseExperience = tick; break; }
            case 21: { this.ATFSeekPlayer = tick; break; }
            case 22: { this.ATFSeekTarget = tick; break; }
            case 23: { this.ATFStartAnimation = tick; break; }
            case 5: { this.ATFDestroy = tick; break; }
            case 6: { this.ATFDieEffect = tick; break; }
            case 10: { this.ATFEvadeTarget = tick; break; }
            case 11: { this.ATFFacePlayer = tick; break; }
            case 25: { this.ATFStop = tick; break; }
            case 27: { this.ATFTeleportToPlayer = tick; break; }
            case 29: { this.ATFWait = tick; break; }
            case 30: { this.ATFWalkRandomDir = tick; break; }
            case 32: { this.DTFDuration = tick; break; }
            case 40: { this.DTFWhileAlive = tick; break; }
            case 44: { this.DTFWhileNotCreative = tick; break; }
            case 46: { this.DTFWhilePlayerInRange = tick; break; }
            case 47: { this.DTFWhilePlayerNotInRange = tick; break; }
            case 48: { this.DTFWhileTargetInRange = tick; break; }
            case 49: { this.DTFWhileTargetIsLoot = tick; break; }
            case 51: { this.DTFWhileTargetNotInRange = tick; break; }
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Set any reset forward
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        // Uses the same id mapping for reset forwards. With null, ResetAgent falls back to
        // sender.ActiveAgent.Reset for that id.
        switch (id)
        {
            case 19: { this.ARFNotifyDeath = reset; break; }
            case 20: { this.ARFPetLoseExperience = reset; break; }
            case 21: { this.ARFSeekPlayer = reset; break; }
            case 22: { this.ARFSeekTarget = reset; break; }
            case 23: { this.ARFStartAnimation = reset; break; }
            case 5: { this.ARFDestroy = reset; break; }
            case 6: { this.ARFDieEffect = reset; break; }
            case 10: { this.ARFEvadeTarget = reset; break; }
            case 11: { this.ARFFacePlayer = reset; break; }
            case 25: { this.ARFStop = reset; break; }
            case 27: { this.ARFTeleportToPlayer = reset; break; }
            case 29: { this.ARFWait = reset; break; }
            case 30: { this.ARFWalkRandomDir = reset; break; }
            case 32: { this.DRFDuration = reset; break; }
            case 40: { this.DRFWhileAlive = reset; break; }
            case 44: { this.DRFWhileNotCreative = reset; break; }
            case 46: { this.DRFWhilePlayerInRange = reset; break; }
            case 47: { this.DRFWhilePlayerNotInRange = reset; break; }
            case 48: { this.DRFWhileTargetInRange = reset; break; }
            case 49: { this.DRFWhileTargetIsLoot = reset; break; }
            case 51: { this.DRFWhileTargetNotInRange = reset; break; }
            default: return false;
        }
        return true;
    }

    #endregion
}

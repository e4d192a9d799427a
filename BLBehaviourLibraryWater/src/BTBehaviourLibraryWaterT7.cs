/*
 * Runs one fixed behaviour tree for a fish agent, unrolled into plain methods. The public Tick
 * enters Tick0, and each TickN/ResetN pair is one node. Sequence nodes keep a child index,
 * decorator nodes ask the driving tree to run a decorator id through TickAgent, and leaf nodes
 * tick nested tree instances. TickAgent and ResetAgent send action and decorator ids to init, tick
 * and reset forwards, which are registered through the SetXForward methods or ReflectForwards;
 * with no forward set, they fall back to the agent's own Tick or Reset. Node progress is kept in
 * the idx, rst and init fields between calls, so a node that returned Running resumes there on the
 * next Tick. A Reset requested during a Tick is deferred until that Tick has finished.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryWaterT7 : Tree
{

    /// <summary>
    /// Number of the node being ticked, written by SetActiveComponent at the start of every TickN;
    /// it stays -1 until the first node runs.
    /// </summary>
    private int        activeComponent        = -1;

    /// <summary>
    /// Action or decorator id of the TickAgent or ResetAgent call in progress, exposed as ActiveID
    /// so forwards can tell which id they serve. Both methods set it back to -1 when they finish.
    /// </summary>
    private int        activeID               = -1;

    /// <summary>
    /// String parameter of the TickAgent or ResetAgent call in progress. Every node in this tree
    /// passes String.Empty here.
    /// </summary>
    private string     activeStringParameter  = String.Empty;

    /// <summary>
    /// Context stored through the ActiveContext setter and put back to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibraryWater.ContextType activeContext         = BLBehaviourLibraryWater.ContextType.Unknown;

    /// <summary>
    /// Action id last written through the LastTickedAction setter. Reset clears it to Unknown.
    /// </summary>
    private BLBehaviourLibraryWater.ActionType lastTickedAction       = BLBehaviourLibraryWater.ActionType.Unknown;

    /// <summary>
    /// Decorator id last written through the LastTickedDecorator setter, which every decorator node
    /// calls right after its TickAgent call. Reset clears it to Unknown.
    /// </summary>
    private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;

    /// <summary>
    /// Float parameter of the call in progress. The decorator nodes pass 0, 10 or 5 here, and it is
    /// cleared back to 0 after TickAgent returns.
    /// </summary>
    private float      activeFloatParameter   = 0;

    /// <summary>
    /// Agent of the Tick or Reset in progress. Forwards and nested trees read it through
    /// ActiveAgent, and it is null between calls.
    /// </summary>
    private IAgent     activeAgent;

    /// <summary>
    /// Data object of the Tick or Reset in progress, handed on to the nested trees. It is null
    /// between calls.
    /// </summary>
    private object     activeData;

    /// <summary>
    /// Nested tree of the current component when that component is one of the reference leaves;
    /// otherwise null.
    /// </summary>
    private Tree       activeReferenceTree;

    /// <summary>
    /// Resources.Time captured at the start of each public Tick. Reset does not change it.
    /// </summary>
    private float      lastTickTime           = 0;

    /// <summary>
    /// Shared by both LastTicked setters, so it holds the numeric value from whichever setter ran
    /// last. Because the two enums share this one int, it cannot tell an action from a decorator.
    /// </summary>
    private int        lastTicked             = -1;

    /// <summary>
    /// True only while Tick is walking the nodes. Reset checks it so that it can defer itself
    /// instead of clearing node state mid-walk.
    /// </summary>
    private bool       tickActive             = false;

    /// <summary>
    /// Set by a Reset that arrives during a Tick. Tick then performs that reset once the walk is
    /// over.
    /// </summary>
    private bool       resetRequest           = false;

    /// <summary>
    /// Init flag of the current TickAgent call, exposed as TickInit. TickAgent does not clear it
    /// afterwards, so it keeps the last value passed.
    /// </summary>
    private bool       init                   = false;

    /// <summary>
    /// Init flag of decorator node 1. It starts true and is set false once the node returns
    /// Running; ResetN sets it true again. This makes the decorator's init forward run only on the
    /// first tick of each activation. init3, init5, init7, init12 and init14 do the same for their
    /// nodes.
    /// </summary>
    private bool       init1                  = true;

    private bool       init3                  = true;

    /// <summary>
    /// Nested tree ticked as leaf component 4, the child of decorator node 3. ref13 has the same
    /// type but is a separate instance, so the two leaves keep separate running state.
    /// </summary>
    private BTBehaviourLibraryWaterT10 ref4   = new BTBehaviourLibraryWaterT10();

    private bool       init5                  = true;

    private bool       init7                  = true;

    /// <summary>
    /// Nested tree ticked as leaf component 8, the child of decorator node 7.
    /// </summary>
    private BTBehaviourLibraryWaterT8 ref8    = new BTBehaviourLibraryWaterT8();

    /// <summary>
    /// Nested tree ticked as leaf component 9, which is the child of decorator node 14 and is not
    /// reached through a sequence.
    /// </summary>
    private BTBehaviourLibraryWaterT9 ref9    = new BTBehaviourLibraryWaterT9();

    /// <summary>
    /// Nested tree ticked as leaf component 10, the second step of the root sequence.
    /// </summary>
    private BTBehaviourLibraryWaterT0 ref10   = new BTBehaviourLibraryWaterT0();

    private bool       init12                 = true;

    /// <summary>
    /// Nested tree ticked as leaf component 13, the child of decorator node 12.
    /// </summary>
    private BTBehaviourLibraryWaterT10 ref13  = new BTBehaviourLibraryWaterT10();

    private bool       init14                 = true;


    /// <summary>
    /// Forward delegates come in threes per id. The AIF field is the init forward, called before
    /// the tick forward on an init tick; a Failure from it ends the call. The ATF field is the tick
    /// forward, which replaces the agent's own Tick, and the ARF field is the reset forward, which
    /// replaces the agent's Reset. A null field means the agent fallback is used.
    /// </summary>
    private TickForward AIFStop = null;

    private TickForward ATFStop = null;

    private ResetForward ARFStop = null;

    private TickForward AIFWait = null;

    private TickForward ATFWait = null;

    private ResetForward ARFWait = null;

    private TickForward AIFStartAnimation = null;

    private TickForward ATFStartAnimation = null;

    private ResetForward ARFStartAnimation = null;

    private TickForward AIFWalkRandomDir = null;

    private TickForward ATFWalkRandomDir = null;

    private ResetForward ARFWalkRandomDir = null;

    private TickForward AIFSeekTarget = null;

    private TickForward ATFSeekTarget = null;

    private ResetForward ARFSeekTarget = null;

    private TickForward AIFAttack = null;

    private TickForward ATFAttack = null;

    private ResetForward ARFAttack = null;

    private TickForward AIFEvadeTarget = null;

    private TickForward ATFEvadeTarget = null;

    private ResetForward ARFEvadeTarget = null;

    private TickForward AIFDieEffect = null;

    private TickForward ATFDieEffect = null;

    private ResetForward ARFDieEffect = null;

    private TickForward AIFNotifyDeath = null;

    private TickForward ATFNotifyDeath = null;

    private ResetForward ARFNotifyDeath = null;

    private TickForward AIFAdjustExperience = null;

    private TickForward ATFAdjustExperience = null;

    private ResetForward ARFAdjustExperience = null;

    private TickForward AIFDestroy = null;

    private TickForward ATFDestroy = null;

    private ResetForward ARFDestroy = null;

    /// <summary>
    /// Same three forwards as above, for the decorator ids: DIF for init, DTF for tick, DRF for
    /// reset.
    /// </summary>
    private TickForward DIFDuration = null;

    private TickForward DTFDuration = null;

    private ResetForward DRFDuration = null;

    private TickForward DIFWhileAlive = null;

    private TickForward DTFWhileAlive = null;

    private ResetForward DRFWhileAlive = null;

    private TickForward DIFWhileTargetNotInRange = null;

    private TickForward DTFWhileTargetNotInRange = null;

    private ResetForward DRFWhileTargetNotInRange = null;

    private TickForward DIFWhileTargetInRange = null;

    private TickForward DTFWhileTargetInRange = null;

    private ResetForward DRFWhileTargetInRange = null;

    private TickForward DIFWhileTargetIsBite = null;

    private TickForward DTFWhileTargetIsBite = null;

    private ResetForward DRFWhileTargetIsBite = null;


    /// <summary>
    /// Position in the root sequence: 0 runs node 1 and 1 runs node 10. Reset0 sets it back to 0.
    /// </summary>
    private int        idx0                   = 0;

    /// <summary>
    /// True once node 0 has been ticked since its last reset. Reset0 returns early while it is
    /// false, so resetting an idle node costs nothing and calls no agent or nested tree. Every rstN
    /// field follows this rule for node N.
    /// </summary>
    private bool       rst0                   = false;

    private bool       rst1                   = false;

    /// <summary>
    /// Position in the sequence at node 2: 0 runs decorator node 3 and 1 runs decorator node 5.
    /// </summary>
    private int        idx2                   = 0;

    private bool       rst2                   = false;

    private bool       rst3                   = false;

    private bool       rst4                   = false;

    private bool       rst5                   = false;

    /// <summary>
    /// Position in the sequence at node 6: 0 runs decorator node 7 and 1 runs the inner sequence at
    /// node 11.
    /// </summary>
    private int        idx6                   = 0;

    private bool       rst6                   = false;

    private bool       rst7                   = false;

    private bool       rst8                   = false;

    private bool       rst9                   = false;

    private bool       rst10                  = false;

    /// <summary>
    /// Position in the sequence at node 11: 0 runs decorator node 12 and 1 runs decorator node 14.
    /// </summary>
    private int        idx11                  = 0;

    private bool       rst11                  = false;

    private bool       rst12                  = false;

    private bool       rst13                  = false;

    private bool       rst14                  = false;

    /// <summary>
    /// Core.Init runs before the base Init(agent). When reflectAgent is true, forwards are then
    /// bound from the agent object by ReflectForwards, keyed by the ids handled in TickAgent.
    /// </summary>
    internal BTBehaviourLibraryWaterT7(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as passing reflectAgent true, so forwards are always reflected from the agent.
    /// </summary>
    internal BTBehaviourLibraryWaterT7(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Builds the tree with no agent bound and no forwards set. Until forwards are registered,
    /// every id falls back to the agent's own Tick and Reset.
    /// </summary>
    internal BTBehaviourLibraryWaterT7()
    {
        Core.Init();
    }

    /// <summary>
    /// Reports the action enum of this library as the type of the ids that ActiveID and
    /// LastTickedAction carry.
    /// </summary>
    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryWater.ActionType);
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
    /// The setter casts any int to the context enum without a range check.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
        set
        {
            activeContext = (BLBehaviourLibraryWater.ContextType)value;
        }
    }

    /// <summary>
    /// Fixed value of 5 returned for every instance.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 5;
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
    /// Writing this casts the int to the action enum and mirrors it into lastTicked, so LastTicked
    /// follows it.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
            lastTicked       = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Writing this casts the int to the decorator enum and overwrites lastTicked. A decorator
    /// written after an action therefore replaces the action's value in LastTicked.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value;
            lastTicked          = (int)lastTickedDecorator;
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
    /// Tree name, also returned by ToString.
    /// </summary>
    public override String Name
    {
        get
        {
            return @"WATER/FishBehaviour";
        }
    }

    public override String ToString()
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

    /// <summary>
    /// Fixed value returned for every instance.
    /// </summary>
    public override int DataSize
    {
        get
        {
            return 449;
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
    /// Always reports true; the setter ignores the value it is given.
    /// </summary>
    public override Boolean Plugged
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
    /// Records the node being ticked. For the five leaves that wrap nested trees (4, 8, 9, 10 and
    /// 13) it also exposes that tree through ActiveReferenceTree; every other number clears it to
    /// null. Each TickN calls it with its own N before any other work. Because the nested trees are
    /// separate instances, these fields still name the leaf while its nested tree is ticking.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        switch (id)
        {
        
        case 4:

            activeReferenceTree = ref4;
            return;

        case 8:

            activeReferenceTree = ref8;
            return;

        case 9:

            activeReferenceTree = ref9;
            return;

        case 10:

            activeReferenceTree = ref10;
            return;

        case 13:

            activeReferenceTree = ref13;
            return;

        default:
            activeReferenceTree = null;
            return;
        }
    }

    /// <summary>
    /// Runs one evaluation: binds agent and data, stamps the time, walks the nodes once from Tick0
    /// and returns the root result. Success or Failure means the root sequence finished and was
    /// reset, so the next Tick starts again from node 1. Running means progress is kept in the idx
    /// and init fields.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;

        activeAgent    = agent;
        activeData     = data;
        lastTickTime   = Resources.Time;

        BehaveResult result = Tick0(sender);
        
        // The bindings are cleared and tickActive is dropped before the deferred reset. Reset
        // binds agent and data again from its own arguments, and with tickActive still true it
        // would only defer again.
        activeData     = null;
        activeAgent    = null;
        tickActive     = false;

        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Resets all node state, but only outside a Tick. During a Tick it just records the request,
    /// and Tick carries it out after the walk, so no node state is cleared while TickN methods are
    /// still on the stack.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;

        activeAgent    = agent;
        activeData     = data;

        // Agent and data are bound for the duration so that ResetAgent fallbacks and nested tree
        // resets see them through sender.
        Reset0(sender);

        activeData     = null;
        activeAgent    = null;

        // Assigns the fields directly instead of using the setters, so lastTicked keeps its last
        // value after a reset.
        lastTickedAction   = BLBehaviourLibraryWater.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        activeContext   = BLBehaviourLibraryWater.ContextType.Unknown;
    }

    /// <summary>
    /// Runs action or decorator id for the driving tree. The id, init flag and parameters are
    /// stored first, so forwards can read them through ActiveID, TickInit, ActiveStringParameter
    /// and ActiveFloatParameter.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, String stringParameter, float floatParameter)
    {
        BehaveResult result;

        activeID              = id;
        this.init             = init;
        activeStringParameter = stringParameter;
        activeFloatParameter  = floatParameter;

        switch (id)
        {
        
        case 9:

            // Every case follows the same rule. On an init tick, a registered init forward runs
            // first and a Failure from it ends the call. Otherwise the tick forward's result is
            // returned, or, with no tick forward, the agent's own Tick result. An init forward
            // returning Success or Running lets the tick forward run in the same call.
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }

            else if (ATFStop != null)
            {
                result = ATFStop(sender);
            }

            else
            {
                // Fallback when no tick forward is set: the agent of the driving tree ticks
                // itself, given the tree so it can read the active id and parameters.
                result = sender.ActiveAgent.Tick(sender);
            }

            break;

        case 10:

            if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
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

        case 8:

            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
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

        case 11:

            if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }

            else if (ATFWalkRandomDir != null)
            {
                result = ATFWalkRandomDir(sender);
            }

            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }

            break;

        case 7:

            if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }

            else if (ATFSeekTarget != null)
            {
                result = ATFSeekTarget(sender);
            }

            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }

            break;

        case 2:

            if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }

            else if (ATFAttack != null)
            {
                result = ATFAttack(sender);
            }

            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }

            break;

        case 5:

            if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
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

            break;

        case 4:

            if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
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

        case 6:

            if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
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

        case 1:

            if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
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

        case 3:

            if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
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

        case 13:

            if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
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

        case 14:

            if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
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

        case 20:

            if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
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

        case 18:

            if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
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

        case 19:

            if (init && DIFWhileTargetIsBite != null && DIFWhileTargetIsBite(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }

            else if (DTFWhileTargetIsBite != null)
            {
                result = DTFWhileTargetIsBite(sender);
            }

            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }

            break;

        // An id with no case is logged and treated as Failure. For a decorator, the calling node
        // then skips its child and reports Success.
        default:

            Resources.LogError(
@"Tree evaluation error: Invalid ID: " + id);

            result = BehaveResult.Failure;
            break;
        }

        // Clears the per-call state so that ActiveID reads -1 outside any call. The init field is
        // left as it was.
        activeID              = -1;
        activeStringParameter = String.Empty;
        activeFloatParameter  = 0;

        return result;
    }

    /// <summary>
    /// Resets action or decorator id. A registered reset forward replaces the agent's Reset;
    /// otherwise sender.ActiveAgent.Reset(sender) runs.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, String stringParameter, float floatParameter)
    {
        activeID              = id;
        activeStringParameter = stringParameter;
        activeFloatParameter  = floatParameter;

        switch (id)
        {
        
        case 9:

            // The early return sets only activeID back to -1 after the forward runs.
            if (ARFStop != null)
            {
                ARFStop(sender);

                activeID = -1;
                return;
            }

            break;

        case 10:

            if (ARFWait != null)
            {
                ARFWait(sender);

                activeID = -1;
                return;
            }

            break;

        case 8:

            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);

                activeID = -1;
                return;
            }

            break;

        case 11:

            if (ARFWalkRandomDir != null)
            {
                ARFWalkRandomDir(sender);

                activeID = -1;
                return;
            }

            break;

        case 7:

            if (ARFSeekTarget != null)
            {
                ARFSeekTarget(sender);

                activeID = -1;
                return;
            }

            break;

        case 2:

            if (ARFAttack != null)
            {
                ARFAttack(sender);

                activeID = -1;
                return;
            }

            break;

        case 5:

            if (ARFEvadeTarget != null)
            {
                ARFEvadeTarget(sender);

                activeID = -1;
                return;
            }

            break;

        case 4:

            if (ARFDieEffect != null)
            {
                ARFDieEffect(sender);

                activeID = -1;
                return;
            }

            break;

        case 6:

            if (ARFNotifyDeath != null)
            {
                ARFNotifyDeath(sender);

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

        case 3:

            if (ARFDestroy != null)
            {
                ARFDestroy(sender);

                activeID = -1;
                return;
            }

            break;

        case 13:

            if (DRFDuration != null)
            {
                DRFDuration(sender);

                activeID = -1;
                return;
            }

            break;

        case 14:

            if (DRFWhileAlive != null)
            {
                DRFWhileAlive(sender);

                activeID = -1;
                return;
            }

            break;

        case 20:

            if (DRFWhileTargetNotInRange != null)
            {
                DRFWhileTargetNotInRange(sender);

                activeID = -1;
                return;
            }

            break;

        case 18:

            if (DRFWhileTargetInRange != null)
            {
                DRFWhileTargetInRange(sender);

                activeID = -1;
                return;
            }

            break;

        case 19:

            if (DRFWhileTargetIsBite != null)
            {
                DRFWhileTargetIsBite(sender);

                activeID = -1;
                return;
            }

            break;
        }

        // Reached when the id's reset forward is null, and also for any id without a case. So,
        // unlike TickAgent, an unknown id reaches the agent's Reset rather than being logged.
        sender.ActiveAgent.Reset(sender);

        activeID              = -1;
        activeStringParameter = String.Empty;
        activeFloatParameter  = 0;
    }

    /// <summary>
    /// Stores init as the init forward of id, replacing any earlier one; passing null removes it.
    /// Returns false and changes nothing for an id without a case.
    /// </summary>
    public override Boolean SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
        
        case 9:

            AIFStop = init;
            break;

        case 10:

            AIFWait = init;
            break;

        case 8:

            AIFStartAnimation = init;
            break;

        case 11:

            AIFWalkRandomDir = init;
            break;

        case 7:

            AIFSeekTarget = init;
            break;

        case 2:

            AIFAttack = init;
            break;

        case 5:

            AIFEvadeTarget = init;
            break;

        case 4:

            AIFDieEffect = init;
            break;

        case 6:

            AIFNotifyDeath = init;
            break;

        case 1:

            AIFAdjustExperience = init;
            break;

        case 3:

            AIFDestroy = init;
            break;

        case 13:

            DIFDuration = init;
            break;

        case 14:

            DIFWhileAlive = init;
            break;

        case 20:

            DIFWhileTargetNotInRange = init;
            break;

        case 18:

            DIFWhileTargetInRange = init;
            break;

        case 19:

            DIFWhileTargetIsBite = init;
            break;

        default:
            return false;
        }

        return true;
    }

    /// <summary>
    /// Stores tick as the tick forward of id, replacing any earlier one; passing null restores the
    /// agent fallback. Returns false for an id without a case.
    /// </summary>
    public override Boolean SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
        
        case 9:

            ATFStop = tick;
            break;

        case 10:

            ATFWait = tick;
            break;

        case 8:

            ATFStartAnimation = tick;
            break;

        case 11:

            ATFWalkRandomDir = tick;
            break;

        case 7:

            ATFSeekTarget = tick;
            break;

        case 2:

            ATFAttack = tick;
            break;

        case 5:

            ATFEvadeTarget = tick;
            break;

        case 4:

            ATFDieEffect = tick;
            break;

        case 6:

            ATFNotifyDeath = tick;
            break;

        case 1:

            ATFAdjustExperience = tick;
            break;

        case 3:

            ATFDestroy = tick;
            break;

        case 13:

            DTFDuration = tick;
            break;

        case 14:

            DTFWhileAlive = tick;
            break;

        case 20:

            DTFWhileTargetNotInRange = tick;
            break;

        case 18:

            DTFWhileTargetInRange = tick;
            break;

        case 19:

            DTFWhileTargetIsBite = tick;
            break;

        default:
            return false;
        }

        return true;
    }

    /// <summary>
    /// Stores reset as the reset forward of id, replacing any earlier one. Returns false for an id
    /// without a case.
    /// </summary>
    public override Boolean SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
        
        case 9:

            ARFStop = reset;
            break;

        case 10:

            ARFWait = reset;
            break;

        case 8:

            ARFStartAnimation = reset;
            break;

        case 11:

            ARFWalkRandomDir = reset;
            break;

        case 7:

            ARFSeekTarget = reset;
            break;

        case 2:

            ARFAttack = reset;
            break;

        case 5:

            ARFEvadeTarget = reset;
            break;

        case 4:

            ARFDieEffect = reset;
            break;

        case 6:

            ARFNotifyDeath = reset;
            break;

        case 1:

            ARFAdjustExperience = reset;
            break;

        case 3:

            ARFDestroy = reset;
            break;

        case 13:

            DRFDuration = reset;
            break;

        case 14:

            DRFWhileAlive = reset;
            break;

        case 20:

            DRFWhileTargetNotInRange = reset;
            break;

        case 18:

            DRFWhileTargetInRange = reset;
            break;

        case 19:

            DRFWhileTargetIsBite = reset;
            break;

        default:
            return false;
        }

        return true;
    }

    /// <summary>
    /// Hands each action and decorator id to the base ReflectForwards overload, with a name made of
    /// the action or decorator name and an Action or Decorator suffix. The ids match the cases in
    /// TickAgent. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(Object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 9, @"StopAction");

            ReflectForwards(target, 10, @"WaitAction");

            ReflectForwards(target, 8, @"StartAnimationAction");

            ReflectForwards(target, 11, @"WalkRandomDirAction");

            ReflectForwards(target, 7, @"SeekTargetAction");

            ReflectForwards(target, 2, @"AttackAction");

            ReflectForwards(target, 5, @"EvadeTargetAction");

            ReflectForwards(target, 4, @"DieEffectAction");

            ReflectForwards(target, 6, @"NotifyDeathAction");

            ReflectForwards(target, 1, @"AdjustExperienceAction");

            ReflectForwards(target, 3, @"DestroyAction");

            ReflectForwards(target, 13, @"DurationDecorator");

            ReflectForwards(target, 14, @"WhileAliveDecorator");

            ReflectForwards(target, 20, @"WhileTargetNotInRangeDecorator");

            ReflectForwards(target, 18, @"WhileTargetInRangeDecorator");

            ReflectForwards(target, 19, @"WhileTargetIsBiteDecorator");
        }
    }

    /// <summary>
    /// Passes every forward field by reference to Resources.ClearDelegate together with target,
    /// covering the init, tick and reset forward of each id.
    /// </summary>
    public override void ResetForwards(Object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);

        Resources.ClearDelegate<TickForward>(ref ATFStop, target);

        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);

        Resources.ClearDelegate<TickForward>(ref AIFWait, target);

        Resources.ClearDelegate<TickForward>(ref ATFWait, target);

        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);

        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);

        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);

        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);

        Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);

        Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);

        Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);

        Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);

        Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);

        Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);

        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);

        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);

        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);

        Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);

        Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);

        Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);

        Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);

        Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);

        Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);

        Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);

        Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);

        Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);

        Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);

        Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);

        Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);

        Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);

        Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);

        Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);

        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);

        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);

        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);

        Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);

        Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);

        Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);

        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);

        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);

        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);

        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);

        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);

        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);

        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsBite, target);

        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsBite, target);

        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsBite, target);
    }

    /// <summary>
    /// Root sequence over node 1 and node 10. A child's Success advances idx0 but still returns
    /// Running, so the next child runs only on the next Tick. For example, if both children succeed
    /// at once, Tick one leaves idx0 at 1 and returns Running. Tick two raises idx0 to 2, resets
    /// and returns Success. A Failure resets the sequence and fails it, and Running keeps idx0
    /// where it is.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        BehaveResult result;

        SetActiveComponent(0);

        switch (idx0)
        {
        case 0:
        
        result = Tick1(sender);
        break;
        
        case 1:
        
        result = Tick10(sender);
        break;
        
        // Guard for an index beyond the last child. The Success path resets idx0 to 0 as soon as
        // it reaches 2, so this case is normally not reached.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }

        switch (result)
        {
        
        case BehaveResult.Success:
        
        idx0++;
        if (idx0 >= 2)
        {
            Reset0(sender);
            return BehaveResult.Success;
        }
        
        return BehaveResult.Running;

        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Sets the index back to 0, then resets both children. Each child reset is a no-op if that
    /// child has not run since its own last reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset10(sender);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node 1: asks the driving tree to run decorator 14 and ticks node 2 under it.
    /// Decorator Success hands the child's result up. A Running child keeps the node Running and
    /// drops init1, so the next TickAgent call skips the decorator's init forward.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        BehaveResult result = sender.TickAgent(14, init1, sender, String.Empty, 0);
        // Recorded on the driving tree after the call, so LastTicked reflects decorator 14 even if
        // the decorator's code wrote a different id.
        sender.LastTickedDecorator = 14;

        switch (result)
        {
        
        case BehaveResult.Success:

        switch (Tick2(sender))
        {
        
        case BehaveResult.Success:
        
        result = BehaveResult.Success;
        Reset1(sender);
        break;
        
        case BehaveResult.Failure:
        
        result = BehaveResult.Failure;
        Reset1(sender);
        break;
        
        default:
        init1 = false;
        return BehaveResult.Running;
        }
        return result;

        // A failing decorator skips the child and reports Success to the parent. So a failed
        // decorator never fails the root; the root sequence simply moves on to node 10.
        case BehaveResult.Failure:
        
        Reset1(sender);
        return BehaveResult.Success;
        
        // While the decorator reports Running, the child is still ticked, but its outcome cannot
        // end this node. A finished child is reset so that it starts over on the next tick, and
        // the node stays Running until the decorator returns Success or Failure.
        default:
        
        switch (Tick2(sender))
        {
        
        case BehaveResult.Success:
        case BehaveResult.Failure:
        
        Reset2(sender);
        break;
        }
        
        init1 = false;
        return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Makes the next activation an init tick again, tells the driving tree to reset decorator 14,
    /// then resets the child. rst1 is cleared last.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }

        init1 = true;
        sender.ResetAgent(14, sender, String.Empty, 0);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Sequence at node 2 over decorator nodes 3 and 5. Like the root, it needs one Tick per
    /// successful child and fails as soon as a child fails.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        BehaveResult result;

        SetActiveComponent(2);

        switch (idx2)
        {
        case 0:
        
        result = Tick3(sender);
        break;
        
        case 1:
        
        result = Tick5(sender);
        break;
        
        default:
            Reset2(sender);
            return BehaveResult.Success;
        }

        switch (result)
        {
        
        case BehaveResult.Success:
        
        idx2++;
        if (idx2 >= 2)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        
        return BehaveResult.Running;

        case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }

        idx2 = 0;
        Reset3(sender);
        Reset5(sender);
        rst2 = false;
    }

    /// <summary>
    /// Decorator node 3 runs decorator 20 with float parameter 10 over leaf 4. If the decorator
    /// fails, the node reports Success, and the sequence at node 2 moves to node 5 on its next
    /// tick.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);

        BehaveResult result = sender.TickAgent(20, init3, sender, String.Empty, 10);
        sender.LastTickedDecorator = 20;

        switch (result)
        {
        
        case BehaveResult.Success:

        switch (Tick4(sender))
        {
        
        case BehaveResult.Success:
        
        result = BehaveResult.Success;
        Reset3(sender);
        break;
        
        case BehaveResult.Failure:
        
        result = BehaveResult.Failure;
        Reset3(sender);
        break;
        
        default:
        init3 = false;
        return BehaveResult.Running;
        }
        return result;

        case BehaveResult.Failure:
        
        Reset3(sender);
        return BehaveResult.Success;
        
        default:
        
        switch (Tick4(sender))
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

    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }

        init3 = true;
        // Passes the same id and parameters as the tick call, so a reset forward can read them
        // through ActiveStringParameter and ActiveFloatParameter.
        sender.ResetAgent(20, sender, String.Empty, 10);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Leaf 4 ticks nested tree ref4 with the agent and data of the driving tree. A finished result
    /// resets ref4 at once, so the next tick of this leaf starts ref4 from its beginning.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);

        BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        switch (result)
        {
        
        case BehaveResult.Success:
        
        Reset4(sender);
        return BehaveResult.Success;

        case BehaveResult.Failure:
        
        Reset4(sender);
        return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref4 only if this leaf ran since its last reset. ref4's own Reset defers if ref4 is
    /// in the middle of a Tick.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }

        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst4 = false;
    }

    /// <summary>
    /// Decorator node 5 runs decorator 18 with float parameter 10 over the sequence at node 6.
    /// Decorator Failure again counts as Success, which completes the sequence at node 2.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);

        BehaveResult result = sender.TickAgent(18, init5, sender, String.Empty, 10);
        sender.LastTickedDecorator = 18;

        switch (result)
        {
        
        case BehaveResult.Success:

        switch (Tick6(sender))
        {
        
        case BehaveResult.Success:
        
        result = BehaveResult.Success;
        Reset5(sender);
        break;
        
        case BehaveResult.Failure:
        
        result = BehaveResult.Failure;
        Reset5(sender);
        break;
        
        default:
        init5 = false;
        return BehaveResult.Running;
        }
        return result;

        case BehaveResult.Failure:
        
        Reset5(sender);
        return BehaveResult.Success;
        
        default:
        
        switch (Tick6(sender))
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

    private void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }

        init5 = true;
        // Resetting node 5 also resets the whole subtree below node 6, including both nested trees
        // under nodes 11 and 14.
        sender.ResetAgent(18, sender, String.Empty, 10);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Sequence at node 6 over decorator node 7 and the sequence at node 11. It takes one Tick per
    /// successful child.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        BehaveResult result;

        SetActiveComponent(6);

        switch (idx6)
        {
        case 0:
        
        result = Tick7(sender);
        break;
        
        case 1:
        
        result = Tick11(sender);
        break;
        
        default:
            Reset6(sender);
            return BehaveResult.Success;
        }

        switch (result)
        {
        
        case BehaveResult.Success:
        
        idx6++;
        if (idx6 >= 2)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        
        return BehaveResult.Running;

        case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }

        idx6 = 0;
        Reset7(sender);
        Reset11(sender);
        rst6 = false;
    }

    /// <summary>
    /// Decorator node 7 runs decorator 19 with float parameter 0 over leaf 8. If the decorator
    /// fails, leaf 8 is skipped and the sequence at node 6 advances to node 11.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);

        BehaveResult result = sender.TickAgent(19, init7, sender, String.Empty, 0);
        sender.LastTickedDecorator = 19;

        switch (result)
        {
        
        case BehaveResult.Success:

        switch (Tick8(sender))
        {
        
        case BehaveResult.Success:
        
        result = BehaveResult.Success;
        Reset7(sender);
        break;
        
        case BehaveResult.Failure:
        
        result = BehaveResult.Failure;
        Reset7(sender);
        break;
        
        default:
        init7 = false;
        return BehaveResult.Running;
        }
        return result;

        case BehaveResult.Failure:
        
        Reset7(sender);
        return BehaveResult.Success;
        
        default:
        
        switch (Tick8(sender))
        {
        
        case BehaveResult.Success:
        case BehaveResult.Failure:
        
        Reset8(sender);
        break;
        }
        
        init7 = false;
        return BehaveResult.Running;
        }
    }

    private void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }

        init7 = true;
        sender.ResetAgent(19, sender, String.Empty, 0);
        Reset8(sender);
        rst7 = false;
    }

    /// <summary>
    /// Leaf 8 ticks nested tree ref8 with the driving tree's agent and data, and resets it as soon
    /// as it finishes.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);

        BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        switch (result)
        {
        
        case BehaveResult.Success:
        
        Reset8(sender);
        return BehaveResult.Success;

        case BehaveResult.Failure:
        
        Reset8(sender);
        return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset8(Tree sender)
    {
        if (!rst8)
        {
            return;
        }

        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }

    /// <summary>
    /// Leaf 9 ticks nested tree ref9. It is the child of decorator node 14, so the decorator node,
    /// not a sequence, calls both Tick9 and Reset9.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);

        BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        switch (result)
        {
        
        case BehaveResult.Success:
        
        Reset9(sender);
        return BehaveResult.Success;

        case BehaveResult.Failure:
        
        Reset9(sender);
        return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset9(Tree sender)
    {
        if (!rst9)
        {
            return;
        }

        ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst9 = false;
    }

    /// <summary>
    /// Leaf 10, the second step of the root sequence, ticks nested tree ref10. Its Success is what
    /// completes the root and ends a full pass through the tree.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);

        BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        switch (result)
        {
        
        case BehaveResult.Success:
        
        Reset10(sender);
        return BehaveResult.Success;

        case BehaveResult.Failure:
        
        Reset10(sender);
        return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset10(Tree sender)
    {
        if (!rst10)
        {
            return;
        }

        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }

    /// <summary>
    /// Sequence at node 11 over decorator nodes 12 and 14. It is the second child of the sequence
    /// at node 6.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        BehaveResult result;

        SetActiveComponent(11);

        switch (idx11)
        {
        case 0:
        
        result = Tick12(sender);
        break;
        
        case 1:
        
        result = Tick14(sender);
        break;
        
        default:
            Reset11(sender);
            return BehaveResult.Success;
        }

        switch (result)
        {
        
        case BehaveResult.Success:
        
        idx11++;
        if (idx11 >= 2)
        {
            Reset11(sender);
            return BehaveResult.Success;
        }
        
        return BehaveResult.Running;

        case BehaveResult.Failure:
            Reset11(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset11(Tree sender)
    {
        if (!rst11)
        {
            return;
        }

        idx11 = 0;
        Reset12(sender);
        Reset14(sender);
        rst11 = false;
    }

    /// <summary>
    /// Decorator node 12 uses the same decorator id 20 as node 3 but passes float parameter 5. It
    /// has its own init12 and rst12, so the two uses never share init or reset state.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);

        BehaveResult result = sender.TickAgent(20, init12, sender, String.Empty, 5);
        sender.LastTickedDecorator = 20;

        switch (result)
        {
        
        case BehaveResult.Success:

        switch (Tick13(sender))
        {
        
        case BehaveResult.Success:
        
        result = BehaveResult.Success;
        Reset12(sender);
        break;
        
        case BehaveResult.Failure:
        
        result = BehaveResult.Failure;
        Reset12(sender);
        break;
        
        default:
        init12 = false;
        return BehaveResult.Running;
        }
        return result;

        case BehaveResult.Failure:
        
        Reset12(sender);
        return BehaveResult.Success;
        
        default:
        
        switch (Tick13(sender))
        {
        
        case BehaveResult.Success:
        case BehaveResult.Failure:
        
        Reset13(sender);
        break;
        }
        
        init12 = false;
        return BehaveResult.Running;
        }
    }

    private void Reset12(Tree sender)
    {
        if (!rst12)
        {
            return;
        }

        init12 = true;
        // The reset also passes 5, matching the tick call, so a reset forward for decorator 20 can
        // tell this node from node 3 by the parameter.
        sender.ResetAgent(20, sender, String.Empty, 5);
        Reset13(sender);
        rst12 = false;
    }

    /// <summary>
    /// Leaf 13 ticks nested tree ref13, the second instance of the same tree type as ref4, and
    /// resets it as soon as it finishes.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);

        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        switch (result)
        {
        
        case BehaveResult.Success:
        
        Reset13(sender);
        return BehaveResult.Success;

        case BehaveResult.Failure:
        
        Reset13(sender);
        return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset13(Tree sender)
    {
        if (!rst13)
        {
            return;
        }

        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }

    /// <summary>
    /// Decorator node 14 runs decorator 18 with float parameter 5 over leaf 9. Its Success or
    /// Failure ends the sequence at node 11, and through it the sequence at node 6.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);

        // The driving tree stores this call's id and parameters while it runs, so decorator 18
        // sees parameter 5 here and 10 at node 5.
        BehaveResult result = sender.TickAgent(18, init14, sender, String.Empty, 5);
        sender.LastTickedDecorator = 18;

        switch (result)
        {
        
        case BehaveResult.Success:

        switch (Tick9(sender))
        {
        
        case BehaveResult.Success:
        
        result = BehaveResult.Success;
        Reset14(sender);
        break;
        
        case BehaveResult.Failure:
        
        result = BehaveResult.Failure;
        Reset14(sender);
        break;
        
        default:
        init14 = false;
        return BehaveResult.Running;
        }
        return result;

        case BehaveResult.Failure:
        
        Reset14(sender);
        return BehaveResult.Success;
        
        default:
        
        switch (Tick9(sender))
        {
        
        case BehaveResult.Success:
        case BehaveResult.Failure:
        
        Reset9(sender);
        break;
        }
        
        init14 = false;
        return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Makes node 14's next activation an init tick, resets decorator 18 on the driving tree, then
    /// resets leaf 9 and nested tree ref9.
    /// </summary>
    private void Reset14(Tree sender)
    {
        if (!rst14)
        {
            return;
        }

        init14 = true;
        sender.ResetAgent(18, sender, String.Empty, 5);
        Reset9(sender);
        rst14 = false;
    }
}

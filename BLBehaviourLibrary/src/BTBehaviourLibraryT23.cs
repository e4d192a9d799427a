/*
 * Evaluates one fixed behaviour tree and routes its leaf requests to agent code. Tick stores the
 * agent and data, runs the root node method Tick0, then clears them again. Each TickN/ResetN pair
 * is one node: sequences keep a child index, decorators keep an init flag, and every node sets its
 * rstN flag so that ResetN only undoes nodes ticked since the last reset. Decorator nodes call
 * sender.TickAgent with a numeric id. TickAgent and ResetAgent send each id to a registered
 * delegate if one is set, else to a typed method on a BABehaviourLibrary_BehaviourImpl agent, else
 * to the agent's generic Tick or Reset. Delegates are installed by id through the Set*Forward
 * methods or ReflectForwards, and cleared through ResetForwards.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic;

using Behave.Runtime;
using Tree = Behave.Runtime.Tree;
using Resources = Behave.Runtime.Resources;

//BEGIN LIBRARY IMPLEMENTATION
public class BTBehaviourLibraryT23 : Tree
{
    /// <summary>
    /// Number of the node being evaluated. SetActiveComponent writes it on entry to every TickN. It
    /// starts at -1 and is not cleared when a tick ends, so after Tick returns it still holds the
    /// last node entered.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Handler id being dispatched. It is set only for the length of a TickAgent or ResetAgent call
    /// and then put back to -1, so ActiveID reads -1 between dispatches.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Parameters of the decorator call being dispatched, readable by handlers through
    /// ActiveFloatParameter and ActiveStringParameter. TickAgent puts them back to 0 and empty when
    /// it returns.
    /// </summary>
    private float activeFloatParameter;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Agent and data of the current Tick or Reset call. Both are set to null afterwards, so these
    /// fields do not keep the agent or data between calls.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Chosen by SetActiveComponent: one of the ref fields while component 6, 10, 12, 13 or 14 is
    /// entered, and null for any other component.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Stored as the enum but written through ActiveContext as a raw int. Reset returns it to
    /// Unknown.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// Resources.Time, sampled at the start of every Tick before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared slot written by both the LastTickedAction and LastTickedDecorator setters. It holds
    /// the id from whichever setter ran last.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Returned to Unknown by Reset, together with lastTickedDecorator below.
    /// </summary>
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// True only while Tick is running Tick0. Reset checks it and, when it is set, only records
    /// resetRequest, so node state is not torn down in the middle of an evaluation.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set by a Reset that arrives during a tick. Tick performs the postponed reset once it has
    /// finished, and Reset clears the flag.
    /// </summary>
    private bool resetRequest = false;

    /// <summary>
    /// Init flag of the most recent TickAgent call, exposed as TickInit. Unlike the parameters it
    /// is not cleared when TickAgent returns.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// One flag per decorator node (init1, init3, init5, init7, init9 and init11 match Tick1,
    /// Tick3, Tick5, Tick7, Tick9 and Tick11). True makes the next TickAgent call pass init=true,
    /// so the init handler runs. The TickN sets its flag to false after a Running tick, and ResetN
    /// sets it back to true.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    private bool init5 = true;
    /// <summary>
    /// Tree run by node 6 under the WhileTargetNotInRange decorator. It is created in a field
    /// initialiser, so every constructor, the empty one included, gets it.
    /// </summary>
    private BTBehaviourLibraryT27 ref6 = new BTBehaviourLibraryT27();
    private bool init7 = true;
    private bool init9 = true;
    /// <summary>
    /// Tree run by node 10 under the WhileHealth decorator.
    /// </summary>
    private BTBehaviourLibraryT24 ref10 = new BTBehaviourLibraryT24();
    private bool init11 = true;
    /// <summary>
    /// Tree run by node 12 under the WhileNotHealth decorator.
    /// </summary>
    private BTBehaviourLibraryT26 ref12 = new BTBehaviourLibraryT26();
    /// <summary>
    /// A second, separate BTBehaviourLibraryT27 instance run by node 13. Nodes 6 and 13 therefore
    /// each keep their own internal state even though they hold the same tree type.
    /// </summary>
    private BTBehaviourLibraryT27 ref13 = new BTBehaviourLibraryT27();
    /// <summary>
    /// Tree run by node 14, the second child of the root sequence.
    /// </summary>
    private BTBehaviourLibraryT25 ref14 = new BTBehaviourLibraryT25();

    //Forwards
    private TickForward AIFStop;
    /// <summary>
    /// Each handler id has three delegate slots: init (AIF/DIF), tick (ATF/DTF) and reset
    /// (ARF/DRF). Action slots start with A and decorator slots with D. A null slot makes TickAgent
    /// or ResetAgent fall back to the typed agent method or the generic agent call. Any new id
    /// needs a matching trio here, a case in each Set*Forward switch, TickAgent and ResetAgent, a
    /// ReflectForwards line and three ResetForwards lines.
    /// </summary>
    private TickForward ATFStop;
    private ResetForward ARFStop;

    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;

    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;

    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;

    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;

    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;

    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;

    private TickForward AIFDieEffect;
    private TickForward ATFDieEffect;
    private ResetForward ARFDieEffect;

    private TickForward AIFNotifyDeath;
    private TickForward ATFNotifyDeath;
    private ResetForward ARFNotifyDeath;

    private TickForward AIFAdjustExperience;
    private TickForward ATFAdjustExperience;
    private ResetForward ARFAdjustExperience;

    private TickForward AIFDestroy;
    private TickForward ATFDestroy;
    private ResetForward ARFDestroy;

    /// <summary>
    /// Duration (id 37) is wired into every dispatch table, but none of this class's node methods
    /// request id 37.
    /// </summary>
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;

    /// <summary>
    /// WhileAlive (id 43) slots serve node 1, the outermost decorator under the root sequence.
    /// </summary>
    private TickForward DIFWhileAlive;
    private TickForward DTFWhileAlive;
    private ResetForward DRFWhileAlive;

    /// <summary>
    /// WhileTargetNotInRange (id 59) slots serve node 5. That node always calls with float
    /// parameter 10.0f.
    /// </summary>
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;

    /// <summary>
    /// WhileTargetInRange (id 54) slots serve node 7, which also passes 10.0f.
    /// </summary>
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;

    /// <summary>
    /// WhileHealth (id 47) slots serve node 9, which passes 0.33f.
    /// </summary>
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;

    /// <summary>
    /// WhileNotHealth (id 50) slots serve node 11, which also passes 0.33f.
    /// </summary>
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;

    /// <summary>
    /// WhileNotCreative (id 49) slots serve node 3, the first child of the inner sequence in node
    /// 2.
    /// </summary>
    private TickForward DIFWhileNotCreative;
    private TickForward DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;


    //Constructors
    //---------------------------------------------------------//
    internal BTBehaviourLibraryT23(IAgent agent, bool reflectAgent)
    {
        // The agent-taking constructors run Core.Init, then the base Init with the agent, and only
        // after that reflect forwards. Delegates are therefore installed after initialisation has
        // finished.
        Core.Init();
        Init(agent);
        // When true, the agent object is scanned for all 18 handler ids through
        // ReflectForwards(object).
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// A plain IAgent always goes through reflection, because this constructor passes true.
    /// </summary>
    internal BTBehaviourLibraryT23(IAgent agent)
        : this(agent, true)
    {
    }
    /// <summary>
    /// A BABehaviourLibrary_BehaviourImpl agent skips reflection and all delegate slots stay null.
    /// TickAgent and ResetAgent then call the typed Init/Tick/Reset methods directly whenever
    /// sender.ActiveAgent is of that type.
    /// </summary>
    internal BTBehaviourLibraryT23(BABehaviourLibrary_BehaviourImpl agent)
        : this((IAgent)(agent), false)
    {
    }
    //---------------------------------------------------------//

    //Empty Constructor
    //---------------------------------------------------------//
    internal BTBehaviourLibraryT23()
    {
        // Runs only Core.Init. No agent is bound and no forwards are set, so every dispatch falls
        // back to the typed or generic agent calls.
        Core.Init();
    }
    //---------------------------------------------------------//


    //Properties
    //---------------------------------------------------------//
    public override System.Type LibraryActions
    { get { return typeof(BLBehaviourLibrary.ActionType); } }
    /// <summary>
    /// True only while Tick is evaluating the tree. Reset reads the same field to decide whether to
    /// postpone.
    /// </summary>
    public override bool TickActive
    { get { return this.tickActive; } }
    /// <summary>
    /// The setter casts without a range check, so an int that is not a ContextType member is stored
    /// as it is.
    /// </summary>
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibrary.ContextType)value; }
    }
    /// <summary>
    /// Fixed value with no field behind it; nothing in this class reads it.
    /// </summary>
    public override float Frequency
    { get { return (5.0f); } }
    public override int ActiveID
    { get { return activeID; } }
    public override string ActiveStringParameter
    { get { return activeStringParameter; } }
    public override float ActiveFloatParameter
    { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent
    { get { return activeAgent; } }
    public override object ActiveData
    { get { return activeData; } }
    public override int LastTicked
    { get { return lastTicked; } }
    /// <summary>
    /// The setter writes both the enum field and lastTicked. Example: setting 3 gives
    /// LastTickedAction 3 and LastTicked 3. A later LastTickedDecorator = 43 leaves
    /// LastTickedAction at 3 but makes LastTicked 43.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// The decorator nodes write this on the sender right after each TickAgent call returns, so it
    /// shows the latest decorator id even while the child is still running.
    /// </summary>
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    public override float LastTickTime
    { get { return lastTickTime; } }
    /// <summary>
    /// Constant name, also returned by ToString.
    /// </summary>
    public override string Name
    { get { return "MOB/InsectBehaviour"; } }
    public override string ToString()
    {
        return Name;
    }
    public override int ActiveComponent
    { get { return activeComponent; } }
    /// <summary>
    /// Reports the init flag passed to the latest TickAgent call. Because the field is not cleared
    /// afterwards, it keeps that value until the next dispatch.
    /// </summary>
    public override bool TickInit
    { get { return init; } }
    public override Tree ActiveReferenceTree
    { get { return this.activeReferenceTree; } }
    /// <summary>
    /// Constant; it is not computed from any state in this class.
    /// </summary>
    public override int DataSize
    { get { return 539; } }
    public override bool DebugAvailable
    { get { return false; } }
    /// <summary>
    /// This tree supplies no asset bytes and reports no debug support.
    /// </summary>
    public override byte[] AssetData
    { get { return null; } }
    /// <summary>
    /// Always reports true. The setter discards the assigned value, so Plugged cannot be turned
    /// off.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set { }
    }
    //---------------------------------------------------------//


    //Methods
    //---------------------------------------------------------//
    private void SetActiveComponent(int id)
    {
        // Every TickN calls this with its own N on entry. Only the nodes that run a ref tree map
        // to a tree. For example, during Tick5 ActiveReferenceTree is null, and during Tick6 it is
        // ref6. Nothing restores the previous value when a node returns, so after Tick6 hands
        // control back to Tick5, ActiveComponent still reads 6.
        activeComponent = id;
        switch (id)
        {
            case 6: activeReferenceTree = ref6; break;

            case 10: activeReferenceTree = ref10; break;

            case 12: activeReferenceTree = ref12; break;

            case 13: activeReferenceTree = ref13; break;

            case 14: activeReferenceTree = ref14; break;

            // Sequence and decorator nodes have no tree of their own.
            default: activeReferenceTree = null; break;
        }
    }
    /// <summary>
    /// Runs one evaluation pass from the root. It publishes agent, data and time, runs Tick0, and
    /// withdraws agent and data again. A Reset requested during the pass is carried out afterwards
    /// with the same agent, sender and data. The pass's result is still returned as computed.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Taken before Tick0, so every handler during this pass sees the same LastTickTime.
        lastTickTime = Resources.Time;
        // The caller's sender, not this instance, is passed down. Decorator calls and ref tree
        // ticks go through that sender's TickAgent, ActiveAgent and ActiveData.
        BehaveResult result = Tick0(sender);
        // Cleared before the postponed reset runs. Reset sets its own agent and data, so the
        // pass's values do not leak into it.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // resetRequest can only be set while tickActive was true. Checking it after tickActive is
        // cleared lets Reset go through instead of postponing again.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Returns the whole tree to its start state through Reset0, unless a tick is in progress.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // A reset during Tick0, for example one issued from inside a handler, is only recorded.
        // Tick runs it once the pass has unwound.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        // Cleared first, so a Reset called directly after a postponed one does not run twice.
        resetRequest = false;
        // Agent and data are visible during Reset0, so nested resets that read sender.ActiveAgent
        // get the agent when this instance is the sender.
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Only the enum fields and the context return to Unknown. lastTicked keeps its last value.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Central dispatcher for handler ids. It runs the init stage when init is true, then the tick
    /// stage, and returns the tick stage's result. The ids, parameters and init flag are published
    /// on this instance during the call, so handlers can read ActiveID, ActiveStringParameter,
    /// ActiveFloatParameter and TickInit.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        // Published before the switch, so any init or tick handler called below can read them from
        // this tree.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Every case applies the same priority, shown here for id 43 with init true, no delegates
        // and a BABehaviourLibrary_BehaviourImpl agent. InitWhileAliveDecorator runs first. If it
        // returns Failure, TickAgent returns Failure and TickWhileAliveDecorator is never called.
        // Otherwise the value from TickWhileAliveDecorator is returned.
        switch (id)
        {
            //Action - Stop
            case 29:
            // The init stage runs only when the caller passes init=true. It has no generic
            // fallback: an agent that has neither an init delegate nor the typed type gets no init
            // call at all.
            if (init)
            {
                if (AIFStop != null)
                {
                    // Only Failure from init counts. The break leaves the switch with Failure and
                    // skips the tick stage. Success or Running from init are ignored, and the tick
                    // stage runs.
                    if (AIFStop(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    // The typed fallback is chosen by the runtime type of sender.ActiveAgent, not
                    // by which constructor built this tree.
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitStopAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            // A tick delegate takes priority over the typed method, even when the agent is a
            // BABehaviourLibrary_BehaviourImpl.
            if (ATFStop != null)
            {
                result = ATFStop(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                // Reached only when no tick delegate is set and the agent has the typed type.
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickStopAction(sender);
            }
            else
            {
                // Generic fallback. sender.ActiveAgent is dereferenced here, so it must be
                // non-null when neither a delegate nor the typed agent applies.
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Action - Wait
            case 34:
            // Same init-then-tick pattern as Stop. None of this class's own node methods request
            // this id or any other action id, so these cases serve only callers that pass this
            // instance as the sender.
            if (init)
            {
                if (AIFWait != null)
                {
                    if (AIFWait(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWaitAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (ATFWait != null)
            {
                result = ATFWait(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWaitAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Action - StartAnimation
            case 27:
            if (init)
            {
                if (AIFStartAnimation != null)
                {
                    if (AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitStartAnimationAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (ATFStartAnimation != null)
            {
                result = ATFStartAnimation(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickStartAnimationAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Action - WalkRandomDir
            case 35:
            if (init)
            {
                if (AIFWalkRandomDir != null)
                {
                    if (AIFWalkRandomDir(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (ATFWalkRandomDir != null)
            {
                result = ATFWalkRandomDir(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWalkRandomDirAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Action - SeekTarget
            case 24:
            // SeekTarget follows the same three-way choice. Setting only ATFSeekTarget while the
            // agent is typed still runs InitSeekTargetAction for the init stage, because init and
            // tick slots are resolved independently.
            if (init)
            {
                if (AIFSeekTarget != null)
                {
                    if (AIFSeekTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitSeekTargetAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (ATFSeekTarget != null)
            {
                result = ATFSeekTarget(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickSeekTargetAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Action - Attack
            case 3:
            // Attack follows the same pattern. Its result reaches the caller unchanged, so Running
            // from the tick handler keeps the caller's node running.
            if (init)
            {
                if (AIFAttack != null)
                {
                    if (AIFAttack(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitAttackAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (ATFAttack != null)
            {
                result = ATFAttack(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickAttackAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Action - EvadeTarget
            case 11:
            if (init)
            {
                if (AIFEvadeTarget != null)
                {
                    if (AIFEvadeTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitEvadeTargetAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (ATFEvadeTarget != null)
            {
                result = ATFEvadeTarget(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickEvadeTargetAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Action - DieEffect
            case 8:
            // DieEffect follows the same pattern. An init Failure skips TickDieEffectAction
            // completely for this call.
            if (init)
            {
                if (AIFDieEffect != null)
                {
                    if (AIFDieEffect(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitDieEffectAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (ATFDieEffect != null)
            {
                result = ATFDieEffect(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickDieEffectAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Action - NotifyDeath
            case 19:
            if (init)
            {
                if (AIFNotifyDeath != null)
                {
                    if (AIFNotifyDeath(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitNotifyDeathAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (ATFNotifyDeath != null)
            {
                result = ATFNotifyDeath(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickNotifyDeathAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Action - AdjustExperience
            case 1:
            if (init)
            {
                if (AIFAdjustExperience != null)
                {
                    if (AIFAdjustExperience(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitAdjustExperienceAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (ATFAdjustExperience != null)
            {
                result = ATFAdjustExperience(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickAdjustExperienceAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Action - Destroy
            case 7:
            if (init)
            {
                if (AIFDestroy != null)
                {
                    if (AIFDestroy(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitDestroyAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (ATFDestroy != null)
            {
                result = ATFDestroy(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickDestroyAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Decorator - Duration
            case 37:
            // Duration is dispatched like the other decorators, but no node in this tree calls it.
            if (init)
            {
                if (DIFDuration != null)
                {
                    if (DIFDuration(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitDurationDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (DTFDuration != null)
            {
                result = DTFDuration(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickDurationDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Decorator - WhileAlive
            case 43:
            // Requested by Tick1 with init1 and no parameters. A Failure here makes node 1 reset
            // itself and report Success to the root sequence.
            if (init)
            {
                if (DIFWhileAlive != null)
                {
                    if (DIFWhileAlive(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWhileAliveDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (DTFWhileAlive != null)
            {
                result = DTFWhileAlive(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWhileAliveDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Decorator - WhileTargetNotInRange
            case 59:
            // Requested by Tick5 with float 10.0f. Both the init and tick handlers can read that
            // value as ActiveFloatParameter until TickAgent returns and sets it back to 0.
            if (init)
            {
                if (DIFWhileTargetNotInRange != null)
                {
                    if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (DTFWhileTargetNotInRange != null)
            {
                result = DTFWhileTargetNotInRange(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWhileTargetNotInRangeDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Decorator - WhileTargetInRange
            case 54:
            // Requested by Tick7, also with 10.0f. Its result decides whether the health sequence
            // in Tick8 is ticked.
            if (init)
            {
                if (DIFWhileTargetInRange != null)
                {
                    if (DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (DTFWhileTargetInRange != null)
            {
                result = DTFWhileTargetInRange(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWhileTargetInRangeDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Decorator - WhileHealth
            case 47:
            // Requested by Tick9 with 0.33f. While it returns Success, ref10 is ticked as its
            // child.
            if (init)
            {
                if (DIFWhileHealth != null)
                {
                    if (DIFWhileHealth(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWhileHealthDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (DTFWhileHealth != null)
            {
                result = DTFWhileHealth(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWhileHealthDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Decorator - WhileNotHealth
            case 50:
            // Requested by Tick11 with 0.33f. While it returns Success, ref12 is ticked as its
            // child.
            if (init)
            {
                if (DIFWhileNotHealth != null)
                {
                    if (DIFWhileNotHealth(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (DTFWhileNotHealth != null)
            {
                result = DTFWhileNotHealth(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWhileNotHealthDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

            //Decorator - WhileNotCreative
            case 49:
            // Requested by Tick3 without parameters. A Failure lets node 2 move on to ref13 on the
            // next tick.
            if (init)
            {
                if (DIFWhileNotCreative != null)
                {
                    if (DIFWhileNotCreative(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            if (DTFWhileNotCreative != null)
            {
                result = DTFWhileNotCreative(sender);
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWhileNotCreativeDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;

        // Unknown ids are logged with their value and fail. Example: id 99 logs "Tree evaluation
        // error: Invalid ID: 99" and returns Failure. ResetAgent has no such case, and an unknown
        // id there only reaches the generic agent Reset.
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        // The per-call state is cleared on every path through the switch, including a Failure from
        // the init stage. The init field and activeComponent are left as they are.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>
    /// Resets one handler. A reset delegate, if set, replaces all other reset calls. Otherwise a
    /// typed agent gets its typed Reset method, and then every agent gets the generic Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            //Action - Stop
            case 29:
            // The delegate path returns early. activeID is cleared, and sender.ActiveAgent.Reset
            // below is not called.
            if (ARFStop != null)
            {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetStopAction(sender);
            }
            // The break leads to the generic reset after the switch, so a typed agent receives
            // both its typed reset and sender.ActiveAgent.Reset.
            break;

            //Action - Wait
            case 34:
            if (ARFWait != null)
            {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWaitAction(sender);
            }
            break;

            //Action - StartAnimation
            case 27:
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetStartAnimationAction(sender);
            }
            break;

            //Action - WalkRandomDir
            case 35:
            if (ARFWalkRandomDir != null)
            {
                ARFWalkRandomDir(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWalkRandomDirAction(sender);
            }
            break;

            //Action - SeekTarget
            case 24:
            if (ARFSeekTarget != null)
            {
                ARFSeekTarget(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetSeekTargetAction(sender);
            }
            break;

            //Action - Attack
            case 3:
            if (ARFAttack != null)
            {
                ARFAttack(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetAttackAction(sender);
            }
            break;

            //Action - EvadeTarget
            case 11:
            if (ARFEvadeTarget != null)
            {
                ARFEvadeTarget(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetEvadeTargetAction(sender);
            }
            break;

            //Action - DieEffect
            case 8:
            if (ARFDieEffect != null)
            {
                ARFDieEffect(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetDieEffectAction(sender);
            }
            break;

            //Action - NotifyDeath
            case 19:
            if (ARFNotifyDeath != null)
            {
                ARFNotifyDeath(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetNotifyDeathAction(sender);
            }
            break;

            //Action - AdjustExperience
            case 1:
            if (ARFAdjustExperience != null)
            {
                ARFAdjustExperience(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetAdjustExperienceAction(sender);
            }
            break;

            //Action - Destroy
            case 7:
            if (ARFDestroy != null)
            {
                ARFDestroy(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetDestroyAction(sender);
            }
            break;

            //Decorator - Duration
            case 37:
            if (DRFDuration != null)
            {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetDurationDecorator(sender);
            }
            break;

            //Decorator - WhileAlive
            case 43:
            // Reached from Reset1 with no float parameter, each time node 1 is reset after being
            // ticked.
            if (DRFWhileAlive != null)
            {
                DRFWhileAlive(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWhileAliveDecorator(sender);
            }
            break;

            //Decorator - WhileTargetNotInRange
            case 59:
            // Reached from Reset5 with 10.0f, the same value Tick5 passed, so the reset handler
            // sees the parameter its tick handler saw.
            if (DRFWhileTargetNotInRange != null)
            {
                DRFWhileTargetNotInRange(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWhileTargetNotInRangeDecorator(sender);
            }
            break;

            //Decorator - WhileTargetInRange
            case 54:
            if (DRFWhileTargetInRange != null)
            {
                DRFWhileTargetInRange(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWhileTargetInRangeDecorator(sender);
            }
            break;

            //Decorator - WhileHealth
            case 47:
            // Reached from Reset9 with 0.33f.
            if (DRFWhileHealth != null)
            {
                DRFWhileHealth(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWhileHealthDecorator(sender);
            }
            break;

            //Decorator - WhileNotHealth
            case 50:
            if (DRFWhileNotHealth != null)
            {
                DRFWhileNotHealth(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWhileNotHealthDecorator(sender);
            }
            break;

            //Decorator - WhileNotCreative
            case 49:
            if (DRFWhileNotCreative != null)
            {
                DRFWhileNotCreative(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWhileNotCreativeDecorator(sender);
            }
            break;
        }
        // Runs for typed agents, for agents without reset delegates, and for unknown ids.
        // sender.ActiveAgent must be non-null here.
        sender.ActiveAgent.Reset(sender);
        // Same cleanup as the end of TickAgent, for every path that did not return early.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Maps an id to its init slot. Example: SetInitForward(43, f) sets DIFWhileAlive and returns
    /// true. SetInitForward(2, f) changes nothing and returns false. Passing null for a known id
    /// clears the slot and returns dispatch to the typed or generic fallback.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 29: AIFStop = init; break;
            case 34: AIFWait = init; break;
            case 27: AIFStartAnimation = init; break;
            case 35: AIFWalkRandomDir = init; break;
            case 24: AIFSeekTarget = init; break;
            case 3: AIFAttack = init; break;
            case 11: AIFEvadeTarget = init; break;
            case 8: AIFDieEffect = init; break;
            case 19: AIFNotifyDeath = init; break;
            case 1: AIFAdjustExperience = init; break;
            case 7: AIFDestroy = init; break;
            case 37: DIFDuration = init; break;
            case 43: DIFWhileAlive = init; break;
            case 59: DIFWhileTargetNotInRange = init; break;
            case 54: DIFWhileTargetInRange = init; break;
            case 47: DIFWhileHealth = init; break;
            case 50: DIFWhileNotHealth = init; break;
            case 49: DIFWhileNotCreative = init; break;

            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id table as SetInitForward, filling the tick slots. The three setter switches and the
    /// TickAgent and ResetAgent cases must list the same ids, or a registered delegate would never
    /// be dispatched.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 29: ATFStop = tick; break;
            case 34: ATFWait = tick; break;
            case 27: ATFStartAnimation = tick; break;
            case 35: ATFWalkRandomDir = tick; break;
            case 24: ATFSeekTarget = tick; break;
            case 3: ATFAttack = tick; break;
            case 11: ATFEvadeTarget = tick; break;
            case 8: ATFDieEffect = tick; break;
            case 19: ATFNotifyDeath = tick; break;
            case 1: ATFAdjustExperience = tick; break;
            case 7: ATFDestroy = tick; break;
            case 37: DTFDuration = tick; break;
            case 43: DTFWhileAlive = tick; break;
            case 59: DTFWhileTargetNotInRange = tick; break;
            case 54: DTFWhileTargetInRange = tick; break;
            case 47: DTFWhileHealth = tick; break;
            case 50: DTFWhileNotHealth = tick; break;
            case 49: DTFWhileNotCreative = tick; break;

            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id table again, for the reset slots that ResetAgent checks first.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 29: ARFStop = reset; break;
            case 34: ARFWait = reset; break;
            case 27: ARFStartAnimation = reset; break;
            case 35: ARFWalkRandomDir = reset; break;
            case 24: ARFSeekTarget = reset; break;
            case 3: ARFAttack = reset; break;
            case 11: ARFEvadeTarget = reset; break;
            case 8: ARFDieEffect = reset; break;
            case 19: ARFNotifyDeath = reset; break;
            case 1: ARFAdjustExperience = reset; break;
            case 7: ARFDestroy = reset; break;
            case 37: DRFDuration = reset; break;
            case 43: DRFWhileAlive = reset; break;
            case 59: DRFWhileTargetNotInRange = reset; break;
            case 54: DRFWhileTargetInRange = reset; break;
            case 47: DRFWhileHealth = reset; break;
            case 50: DRFWhileNotHealth = reset; break;
            case 49: DRFWhileNotCreative = reset; break;

            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Runs the base overload once for each of the 18 handler ids, pairing each id with a name. A
    /// null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            // Each name string equals the suffix of the typed methods used in the fallbacks. For
            // example, id 29 pairs with "StopAction", and the fallbacks call InitStopAction,
            // TickStopAction and ResetStopAction.
            ReflectForwards(target, 29, "StopAction");
            ReflectForwards(target, 34, "WaitAction");
            ReflectForwards(target, 27, "StartAnimationAction");
            ReflectForwards(target, 35, "WalkRandomDirAction");
            ReflectForwards(target, 24, "SeekTargetAction");
            ReflectForwards(target, 3, "AttackAction");
            ReflectForwards(target, 11, "EvadeTargetAction");
            ReflectForwards(target, 8, "DieEffectAction");
            ReflectForwards(target, 19, "NotifyDeathAction");
            ReflectForwards(target, 1, "AdjustExperienceAction");
            ReflectForwards(target, 7, "DestroyAction");
            ReflectForwards(target, 37, "DurationDecorator");
            ReflectForwards(target, 43, "WhileAliveDecorator");
            ReflectForwards(target, 59, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 47, "WhileHealthDecorator");
            ReflectForwards(target, 50, "WhileNotHealthDecorator");
            ReflectForwards(target, 49, "WhileNotCreativeDecorator");
        }
    }

    /// <summary>
    /// Hands every delegate slot (54 fields, three per id) by reference, with the same target, to
    /// Resources.ClearDelegate. A slot missing from this list would not be passed on when forwards
    /// are reset.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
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
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFWhileAlive, target);
        Resources.ClearDelegate(ref DTFWhileAlive, target);
        Resources.ClearDelegate(ref DRFWhileAlive, target);
        Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DIFWhileHealth, target);
        Resources.ClearDelegate(ref DTFWhileHealth, target);
        Resources.ClearDelegate(ref DRFWhileHealth, target);
        Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate(ref DRFWhileNotHealth, target);
        Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Resources.ClearDelegate(ref DRFWhileNotCreative, target);
    }
    //---------------------------------------------------------//


    //Evaluates Sequence
    //---------------------------------------------------------//
    int idx0 = 0;
    /// <summary>
    /// An rstN flag is true from the moment TickN runs until ResetN finishes, so resets skip nodes
    /// that were never entered. rst1 and rst2 are declared here but belong to nodes 1 and 2.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    bool rst2 = false;

    /// <summary>
    /// Root sequence: first Tick1 (WhileAlive over sequence Tick2), then Tick14 (ref14). Tick2 runs
    /// Tick3 (WhileNotCreative over sequence Tick4), then Tick13 (ref13). Tick4 runs Tick5
    /// (WhileTargetNotInRange over ref6), then Tick7 (WhileTargetInRange over sequence Tick8).
    /// Tick8 runs Tick9 (WhileHealth over ref10), then Tick11 (WhileNotHealth over ref12).
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marked before a child runs, so a Reset0 triggered later also covers this node when the
        // tick did not finish it.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch(idx0)
        {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick14(sender); break;
            // An index outside 0..1 resets the sequence and counts as Success.
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch(result)
        {
            case BehaveResult.Success:
            // Advancing does not tick the next child in the same pass. Example: Tick1 succeeds,
            // idx0 becomes 1 and Running is returned. On the next Tick, Tick14 runs. If it
            // succeeds, idx0 becomes 2, Reset0 runs and Success is returned.
            idx0++;
            if(idx0 >= 2)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            // A failing child resets the whole sequence, so the next Tick starts again at Tick1.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            // Running or any other result keeps idx0, so the same child is ticked again on the
            // next pass.
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets both children whatever idx0 is. Their own rst guards skip a child that was not
    /// entered.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if(!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset14(sender);
        rst0 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Sequence
    //---------------------------------------------------------//
    int idx2 = 0;
    bool rst3 = false;

    /// <summary>
    /// Inner sequence: Tick3 and then Tick13. It uses the same index rules as Tick0, with idx2 and
    /// the limit 2.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result;
        switch(idx2)
        {
            case 0: result = Tick3(sender); break;
            case 1: result = Tick13(sender); break;
            default: Reset2(sender); return BehaveResult.Success;
        }
        switch(result)
        {
            case BehaveResult.Success:
            idx2++;
            if(idx2 >= 2)
            {
                Reset2(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Called from Reset1 and from Tick1's Running path, so node 2 restarts whenever its decorator
    /// resets or it completes.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if(!rst2)
        {
            return;
        }
        idx2 = 0;
        Reset3(sender);
        Reset13(sender);
        rst2 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Decorator - WhileAlive
    //---------------------------------------------------------//
    private BehaveResult Tick1(Tree sender)
    {
        // Decorator node 1. It asks the sender to dispatch id 43 and decides from the answer
        // whether and how sequence Tick2 is ticked.
        rst1 = true;
        SetActiveComponent(1);
        // init1 is true only on the first tick after a reset, so the WhileAlive init handler runs
        // once per activation.
        BehaveResult result = sender.TickAgent(43, init1, sender, string.Empty, 0.0f);
        // Written on the sender after the handler has returned, so the handler itself still sees
        // the previous LastTickedDecorator.
        sender.LastTickedDecorator = 43;
        switch (result)
        {
            // Success from the decorator ticks the child. The child's Success or Failure ends the
            // node with the same result and resets it.
            case BehaveResult.Success:
            result = Tick2(sender);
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
            // The child is still running. Clearing init1 makes the next call pass init=false, so
            // the init handler is not repeated.
            init1 = false;
            return BehaveResult.Running;
            // Decorator Failure ends node 1 with Success, so the root sequence advances. Example:
            // WhileAlive fails, Tick1 returns Success, idx0 becomes 1, and the next Tick runs
            // Tick14.
            case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
        }
        // Any other decorator result, such as Running, still ticks the child. If the child
        // finishes, only the child is reset, and node 1 keeps reporting Running.
        result = Tick2(sender);
        if (result == BehaveResult.Success)
        {
            Reset2(sender);
        }
        else if (result == BehaveResult.Failure)
        {
            Reset2(sender);
        }
        init1 = false;
        return BehaveResult.Running;
    }

    private void Reset1(Tree sender)
    {
        // Skips a node that was not ticked since its last reset, so the handler for id 43 is not
        // reset twice.
        if (!rst1)
        {
            return;
        }
        // Restored before ResetAgent, so the next tick of node 1 calls the init handler again.
        init1 = true;
        sender.ResetAgent(43, sender, string.Empty, 0.0f);
        Reset2(sender);
        rst1 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Decorator - WhileNotCreative
    //---------------------------------------------------------//
    private BehaveResult Tick3(Tree sender)
    {
        // Decorator node 3 dispatches id 49 and guards sequence Tick4 by the same rules as Tick1.
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(49, init3, sender, string.Empty, 0.0f);
        sender.LastTickedDecorator = 49;
        switch (result)
        {
            case BehaveResult.Success:
            result = Tick4(sender);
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
            init3 = false;
            return BehaveResult.Running;
            // WhileNotCreative failing counts as Success here, which lets Tick2 move on to ref13
            // on the next pass.
            case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
        }
        // With a Running decorator, Tick4 is still ticked. Its completion resets only Tick4.
        result = Tick4(sender);
        if (result == BehaveResult.Success)
        {
            Reset4(sender);
        }
        else if (result == BehaveResult.Failure)
        {
            Reset4(sender);
        }
        init3 = false;
        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        // The init3 restore and the id 49 reset happen before Reset4, so the decorator is reset
        // before its subtree.
        init3 = true;
        sender.ResetAgent(49, sender, string.Empty, 0.0f);
        Reset4(sender);
        rst3 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Sequence
    //---------------------------------------------------------//
    int idx4 = 0;
    /// <summary>
    /// rst5, rst6 and rst7 are declared here but belong to nodes 5, 6 and 7.
    /// </summary>
    bool rst4 = false;
    bool rst5 = false;
    bool rst6 = false;
    bool rst7 = false;

    /// <summary>
    /// Sequence of Tick5 and then Tick7, with the same index rules as Tick0, using idx4.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result;
        switch(idx4)
        {
            case 0: result = Tick5(sender); break;
            case 1: result = Tick7(sender); break;
            default: Reset4(sender); return BehaveResult.Success;
        }
        switch(result)
        {
            case BehaveResult.Success:
            idx4++;
            if(idx4 >= 2)
            {
                Reset4(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Called from Reset3 and from Tick3's Running path.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if(!rst4)
        {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Decorator - WhileTargetNotInRange
    //---------------------------------------------------------//
    private BehaveResult Tick5(Tree sender)
    {
        // Decorator node 5 dispatches id 59 with 10.0f and guards ref6 through Tick6.
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(59, init5, sender, string.Empty, 10.0f);
        sender.LastTickedDecorator = 59;
        switch (result)
        {
            case BehaveResult.Success:
            result = Tick6(sender);
            if (result == BehaveResult.Success)
            {
                Reset5(sender);
                return BehaveResult.Success;
            }
            else if (result == BehaveResult.Failure)
            {
                Reset5(sender);
                return BehaveResult.Failure;
            }
            init5 = false;
            return BehaveResult.Running;
            // When WhileTargetNotInRange fails, node 5 succeeds and Tick4 moves to Tick7 on the
            // next pass.
            case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
        }
        result = Tick6(sender);
        if (result == BehaveResult.Success)
        {
            Reset6(sender);
        }
        else if (result == BehaveResult.Failure)
        {
            Reset6(sender);
        }
        init5 = false;
        return BehaveResult.Running;
    }

    private void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        // The reset call passes the same 10.0f that Tick5 used.
        sender.ResetAgent(59, sender, string.Empty, 10.0f);
        Reset6(sender);
        rst5 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Reference Tree
    //---------------------------------------------------------//
    private BehaveResult Tick6(Tree sender)
    {
        // Ticks ref6 with the sender's current agent and data rather than this tree's fields. When
        // ref6 finishes with Success or Failure, it is reset, so its next activation starts fresh.
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
        }
        // Running, or any other result, leaves ref6's state in place for the next pass.
        return BehaveResult.Running;
    }

    private void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        // Forwards the reset into ref6 with the same agent and data source used for ticking.
        ref6.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst6 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Decorator - WhileTargetInRange
    //---------------------------------------------------------//
    private BehaveResult Tick7(Tree sender)
    {
        // Decorator node 7 dispatches id 54 with 10.0f and guards sequence Tick8.
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent(54, init7, sender, string.Empty, 10.0f);
        sender.LastTickedDecorator = 54;
        switch (result)
        {
            case BehaveResult.Success:
            result = Tick8(sender);
            if (result == BehaveResult.Success)
            {
                Reset7(sender);
                return BehaveResult.Success;
            }
            else if (result == BehaveResult.Failure)
            {
                Reset7(sender);
                return BehaveResult.Failure;
            }
            init7 = false;
            return BehaveResult.Running;
            // When WhileTargetInRange fails, node 7 succeeds, and Tick4 reaches its limit of 2 and
            // succeeds.
            case BehaveResult.Failure: Reset7(sender); return BehaveResult.Success;
        }
        result = Tick8(sender);
        if (result == BehaveResult.Success)
        {
            Reset8(sender);
        }
        else if (result == BehaveResult.Failure)
        {
            Reset8(sender);
        }
        init7 = false;
        return BehaveResult.Running;
    }

    private void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        // Resets the id 54 handler with the same 10.0f parameter that Tick7 passes.
        sender.ResetAgent(54, sender, string.Empty, 10.0f);
        Reset8(sender);
        rst7 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Sequence
    //---------------------------------------------------------//
    int idx8 = 0;
    /// <summary>
    /// Flags for nodes 8 to 12. rst8 sits among them but belongs to Tick8.
    /// </summary>
    bool rst9 = false;
    bool rst10 = false;
    bool rst8 = false;
    bool rst11 = false;
    bool rst12 = false;

    /// <summary>
    /// Sequence of Tick9 and then Tick11. Example: Tick9 returns Running while ref10 runs. Once
    /// Tick9 succeeds, idx8 becomes 1. On the next pass Tick11 runs, and its Success makes idx8 2,
    /// resets the node and returns Success.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result;
        switch(idx8)
        {
            case 0: result = Tick9(sender); break;
            case 1: result = Tick11(sender); break;
            default: Reset8(sender); return BehaveResult.Success;
        }
        switch(result)
        {
            case BehaveResult.Success:
            idx8++;
            if(idx8 >= 2)
            {
                Reset8(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Called from Reset7 and from Tick7's Running path.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if(!rst8)
        {
            return;
        }
        idx8 = 0;
        Reset9(sender);
        Reset11(sender);
        rst8 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Decorator - WhileHealth
    //---------------------------------------------------------//
    private BehaveResult Tick9(Tree sender)
    {
        // Decorator node 9 dispatches id 47 with 0.33f and guards ref10 through Tick10.
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(47, init9, sender, string.Empty, 0.33f);
        sender.LastTickedDecorator = 47;
        switch (result)
        {
            case BehaveResult.Success:
            result = Tick10(sender);
            if (result == BehaveResult.Success)
            {
                Reset9(sender);
                return BehaveResult.Success;
            }
            else if (result == BehaveResult.Failure)
            {
                Reset9(sender);
                return BehaveResult.Failure;
            }
            init9 = false;
            return BehaveResult.Running;
            // When WhileHealth fails, node 9 succeeds and Tick8 moves to Tick11 on the next pass.
            case BehaveResult.Failure: Reset9(sender); return BehaveResult.Success;
        }
        result = Tick10(sender);
        if (result == BehaveResult.Success)
        {
            Reset10(sender);
        }
        else if (result == BehaveResult.Failure)
        {
            Reset10(sender);
        }
        init9 = false;
        return BehaveResult.Running;
    }

    private void Reset9(Tree sender)
    {
        if (!rst9)
        {
            return;
        }
        init9 = true;
        // Resets the id 47 handler with the same 0.33f that Tick9 passes.
        sender.ResetAgent(47, sender, string.Empty, 0.33f);
        Reset10(sender);
        rst9 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Reference Tree
    //---------------------------------------------------------//
    private BehaveResult Tick10(Tree sender)
    {
        // Ticks ref10 with the sender's agent and data. When it finishes with Success or Failure,
        // it is reset.
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset10(Tree sender)
    {
        if (!rst10)
        {
            return;
        }
        // Forwards the reset to ref10, guarded by rst10.
        ref10.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst10 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Decorator - WhileNotHealth
    //---------------------------------------------------------//
    private BehaveResult Tick11(Tree sender)
    {
        // Decorator node 11 dispatches id 50 with 0.33f and guards ref12 through Tick12.
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = sender.TickAgent(50, init11, sender, string.Empty, 0.33f);
        sender.LastTickedDecorator = 50;
        switch (result)
        {
            case BehaveResult.Success:
            result = Tick12(sender);
            if (result == BehaveResult.Success)
            {
                Reset11(sender);
                return BehaveResult.Success;
            }
            else if (result == BehaveResult.Failure)
            {
                Reset11(sender);
                return BehaveResult.Failure;
            }
            init11 = false;
            return BehaveResult.Running;
            // When WhileNotHealth fails, node 11 succeeds, which completes sequence Tick8.
            case BehaveResult.Failure: Reset11(sender); return BehaveResult.Success;
        }
        result = Tick12(sender);
        if (result == BehaveResult.Success)
        {
            Reset12(sender);
        }
        else if (result == BehaveResult.Failure)
        {
            Reset12(sender);
        }
        init11 = false;
        return BehaveResult.Running;
    }

    private void Reset11(Tree sender)
    {
        if (!rst11)
        {
            return;
        }
        init11 = true;
        // Resets the id 50 handler with the same 0.33f that Tick11 passes.
        sender.ResetAgent(50, sender, string.Empty, 0.33f);
        Reset12(sender);
        rst11 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Reference Tree
    //---------------------------------------------------------//
    private BehaveResult Tick12(Tree sender)
    {
        // Ticks ref12 with the sender's agent and data. When it finishes, it is reset.
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset12(Tree sender)
    {
        if (!rst12)
        {
            return;
        }
        // Forwards the reset to ref12, guarded by rst12.
        ref12.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst12 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Reference Tree
    //---------------------------------------------------------//
    bool rst13 = false;
    /// <summary>
    /// rst13 and rst14 guard the two ref tree nodes that sit directly under the sequences Tick2 and
    /// Tick0.
    /// </summary>
    bool rst14 = false;

    /// <summary>
    /// Second child of sequence Tick2. It runs only after node 3 has reported Success.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset13(Tree sender)
    {
        if (!rst13)
        {
            return;
        }
        // Resets ref13 only, leaving ref6 untouched, because the two instances are separate
        // objects.
        ref13.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst13 = false;
    }
    //---------------------------------------------------------//


    //Evaluates Reference Tree
    //---------------------------------------------------------//
    private BehaveResult Tick14(Tree sender)
    {
        // Second child of the root sequence. It runs only after node 1 has reported Success, and
        // its Success completes the whole tree.
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset14(Tree sender)
    {
        if (!rst14)
        {
            return;
        }
        // Forwards the reset to ref14. Reached from Reset0 and from Tick14 when ref14 finishes.
        ref14.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst14 = false;
    }
    //---------------------------------------------------------//

}
//END LIBRARY IMPLEMENTATION

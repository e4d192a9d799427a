/*
 * Runs one fixed behaviour tree as nested Tick/Reset method pairs, one pair per numbered
 * component, and keeps each component's child index, init flag and reset flag in fields between
 * calls. Tick and Reset wrap the walk from component 0 with the active agent and data. A Reset
 * that arrives mid-tick is deferred until the tick ends. Leaf actions and decorators reach the
 * agent through sender.TickAgent and sender.ResetAgent, which try an installed delegate first,
 * then a BABehaviourLibrary_BehaviourImpl method, then the agent's own Tick or Reset. Five
 * components hand off to separate reference tree instances.
 */
using UnityEngine;
using Behave.Runtime;

/// <summary>
/// All progress lives in instance fields: indices, init flags, reset flags and reference subtrees.
/// One instance therefore carries the state of one running tree, and ticking the same instance for
/// two agents would interleave their progress. The component numbers used by Tick0 to Tick15 and
/// SetActiveComponent are separate from the agent ids (1 to 59) used by TickAgent and ResetAgent.
/// For example, component 8 runs ref8, while agent id 8 selects the DieEffect forwards.
/// </summary>
public class BTBehaviourLibraryT18 : Behave.Runtime.Tree
{
    /// <summary>
    /// Number of the component most recently entered. SetActiveComponent writes it on every TickN
    /// call and nothing resets it, so after a tick it still names the last component visited. It is
    /// -1 only until the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Agent id of the TickAgent or ResetAgent call in progress. Both methods set it on entry and
    /// put it back to -1 on the way out, so -1 means no agent call is running.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String and float parameters of the current agent call, which forwards and agent methods can
    /// read through ActiveStringParameter and ActiveFloatParameter. TickAgent clears them to empty
    /// and 0 after its call. Component 9 is the only one that passes a non-empty string.
    /// </summary>
    private float activeFloatParameter;
    private string activeStringParameter = string.Empty;

    /// <summary>
    /// Agent and user data of the outer Tick or Reset call. Both are set on entry to those methods
    /// and nulled before they return, so they are non-null only during the walk.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Set from outside through ActiveContext and cast to ContextType without a range check. Reset
    /// returns it to Unknown.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// Written through LastTickedAction and LastTickedDecorator, whose setters also copy the value
    /// into lastTicked. Reset writes these two fields directly back to Unknown, so lastTicked keeps
    /// its last value.
    /// </summary>
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// Subtree of the current component, chosen by SetActiveComponent. It is one of the ref fields
    /// for components 8, 10, 12, 13 and 14, and null for every other component.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Time of the most recent Tick call, read from Behave.Runtime.Resources.Time on entry.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// tickActive is true only while Tick runs. If Reset is called while it is set, Reset records
    /// resetRequest instead of resetting, and Tick performs the pending reset after it has cleared
    /// tickActive.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;

    /// <summary>
    /// Init flag of the latest TickAgent call, exposed as TickInit. It is not cleared when the call
    /// ends.
    /// </summary>
    private bool init;
    /// <summary>
    /// Forward delegates, three per agent id. The AIF/DIF field runs in TickAgent's init step, the
    /// ATF/DTF field in its tick step, and the ARF/DRF field in ResetAgent. A null field makes that
    /// step fall back to the BABehaviourLibrary_BehaviourImpl method of the same stem. Only the
    /// Set*Forward methods and ResetForwards assign these fields in the shown code.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.TickForward AIFDieEffect;
    private Behave.Runtime.TickForward ATFDieEffect;
    private Behave.Runtime.ResetForward ARFDieEffect;
    private Behave.Runtime.TickForward AIFNotifyDeath;
    private Behave.Runtime.TickForward ATFNotifyDeath;
    private Behave.Runtime.ResetForward ARFNotifyDeath;
    private Behave.Runtime.TickForward AIFAdjustExperience;
    private Behave.Runtime.TickForward ATFAdjustExperience;
    private Behave.Runtime.ResetForward ARFAdjustExperience;
    private Behave.Runtime.TickForward AIFDestroy;
    private Behave.Runtime.TickForward ATFDestroy;
    private Behave.Runtime.ResetForward ARFDestroy;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFSendMessage;
    private Behave.Runtime.TickForward ATFSendMessage;
    private Behave.Runtime.ResetForward ARFSendMessage;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;
    private Behave.Runtime.TickForward DIFWhileNotCreative;
    private Behave.Runtime.TickForward DTFWhileNotCreative;
    private Behave.Runtime.ResetForward DRFWhileNotCreative;
    private Behave.Runtime.TickForward DIFWhileTargetIsPlayer;
    private Behave.Runtime.TickForward DTFWhileTargetIsPlayer;
    private Behave.Runtime.ResetForward DRFWhileTargetIsPlayer;
    private Behave.Runtime.TickForward DIFWhileNotAngry;
    private Behave.Runtime.TickForward DTFWhileNotAngry;
    private Behave.Runtime.ResetForward DRFWhileNotAngry;
    private Behave.Runtime.TickForward DIFWhileTargetIsMob;
    private Behave.Runtime.TickForward DTFWhileTargetIsMob;
    private Behave.Runtime.ResetForward DRFWhileTargetIsMob;
    private Behave.Runtime.TickForward DIFWhileAngry;
    private Behave.Runtime.TickForward DTFWhileAngry;
    private Behave.Runtime.ResetForward DRFWhileAngry;
    /// <summary>
    /// Child index of the sequence components 0, 2, 4 and 6. Each counts the children that have
    /// already finished with Success, and goes back to 0 in the matching ResetN.
    /// </summary>
    private int idx0;
    private int idx2, idx4, idx6;
    /// <summary>
    /// rstN is true once component N has been ticked since its last reset. ResetN returns at once
    /// while it is false. Resetting an untouched branch therefore does nothing, and ResetAgent or a
    /// subtree's Reset is never called for a component that was not entered.
    /// </summary>
    private bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9, rst10, rst11, rst12, rst13;
    private bool rst14, rst15;


    /// <summary>
    /// Initialises the runtime, then the base tree with the agent. When reflectAgent is true, the
    /// agent is also passed to ReflectForwards, which hands it on with every id and member-name
    /// stem.
    /// </summary>
    internal BTBehaviourLibraryT18(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();
        Init(agent);
        if (reflectAgent)
            ReflectForwards(agent);

    }

    /// <summary>
    /// Agent constructor that always passes the agent to ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryT18(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Chosen when the argument is typed as BABehaviourLibrary_BehaviourImpl. It skips
    /// ReflectForwards, so while no delegates are set, TickAgent and ResetAgent reach such an agent
    /// through their direct casts.
    /// </summary>
    internal BTBehaviourLibraryT18(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
    {
    }

    /// <summary>
    /// initN is true when the next agent call of component N is its first since the last reset.
    /// TickN passes it to TickAgent and clears it after a tick that leaves the component Running,
    /// and ResetN sets it back to true.
    /// </summary>
    private bool init1 = true, init3 = true, init5 = true, init7 = true;
    /// <summary>
    /// Reference subtrees are created with the instance by field initialisers, which run before any
    /// constructor body. ref10 and ref12 share a type, as do ref8 and ref13, but each is a separate
    /// instance with its own progress. The same subtree type can therefore be mid-run in two places
    /// at once.
    /// </summary>
    private BTBehaviourLibraryT22 ref8 = new BTBehaviourLibraryT22();
    private bool init9 = true;
    private BTBehaviourLibraryT17 ref10 = new BTBehaviourLibraryT17();
    private bool init11 = true;
    private BTBehaviourLibraryT17 ref12 = new BTBehaviourLibraryT17();
    private BTBehaviourLibraryT22 ref13 = new BTBehaviourLibraryT22();
    private BTBehaviourLibraryT20 ref14 = new BTBehaviourLibraryT20();
    private bool init15 = true;
    /// <summary>
    /// Creates a tree without calling Init with an agent and without reflecting any forwards. Until
    /// delegates are set through the Set*Forward methods, agent calls fall back to the sender's
    /// agent casts or to its generic Tick and Reset.
    /// </summary>
    internal BTBehaviourLibraryT18()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Reports the enum type whose values name this library's actions.
    /// </summary>
    public override System.Type LibraryActions
    {
        get { return typeof (BLBehaviourLibrary.ActionType); }
    }

    /// <summary>
    /// True only while Tick is inside its walk. Reset reads the underlying field to decide whether
    /// to defer.
    /// </summary>
    public override bool TickActive
    {
        get { return tickActive; }
    }

    /// <summary>
    /// Casts directly between int and ContextType, so any integer is accepted and stored.
    /// </summary>
    public override int ActiveContext
    {
        get { return (int) activeContext; }
        set { activeContext = (BLBehaviourLibrary.ContextType) value; }
    }

    public override float Frequency
    {
        get { return 3f; }
    }

    /// <summary>
    /// Reads -1 outside TickAgent and ResetAgent calls.
    /// </summary>
    public override int ActiveID
    {
        get { return activeID; }
    }

    /// <summary>
    /// Reads the string of the current agent call. TickAgent clears it afterwards, but ResetAgent's
    /// forward path returns before clearing it.
    /// </summary>
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }

    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    /// <summary>
    /// Non-null only while Tick or Reset is running the walk.
    /// </summary>
    public override Behave.Runtime.IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    public override object ActiveData
    {
        get { return activeData; }
    }

    /// <summary>
    /// Holds whichever value was written last through LastTickedAction or LastTickedDecorator.
    /// </summary>
    public override int LastTicked
    {
        get { return lastTicked; }
    }

    /// <summary>
    /// The setter also copies the value into lastTicked, so LastTicked reports whichever of the
    /// action or decorator was set most recently.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int) lastTickedAction; }
        set
        {
            lastTickedAction = (BLBehaviourLibrary.ActionType) value;
            lastTicked = (int) lastTickedAction;
        }
    }

    /// <summary>
    /// Like LastTickedAction, writing here overwrites lastTicked. The decorator components write it
    /// on sender after each decorator call.
    /// </summary>
    public override int LastTickedDecorator
    {
        get { return (int) lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
            lastTicked = (int) lastTickedDecorator;
        }
    }

    /// <summary>
    /// Time captured at the start of the latest Tick, shared by every component in that pass.
    /// </summary>
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    /// <summary>
    /// Fixed tree name, which ToString also returns.
    /// </summary>
    public override string Name
    {
        get { return "MOB/HugoBehaviour"; }
    }

    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Last component entered. It is not reset when a tick ends.
    /// </summary>
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    /// <summary>
    /// Returns the init flag stored by the most recent TickAgent call.
    /// </summary>
    public override bool TickInit
    {
        get { return init; }
    }

    /// <summary>
    /// Subtree of the last component entered, or null if that component runs no reference tree.
    /// </summary>
    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    public override int DataSize
    {
        get { return 931; }
    }

    public override bool DebugAvailable
    {
        get { return false; }
    }

    /// <summary>
    /// This tree supplies no asset bytes, and DebugAvailable reports false.
    /// </summary>
    public override System.Byte[] AssetData
    {
        get { return null; }
    }

    /// <summary>
    /// The setter discards its value, so Plugged always reads true.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set { return; }
    }

    /// <summary>
    /// Records the component being entered and points activeReferenceTree at the subtree it runs.
    /// Only components 8, 10, 12, 13 and 14 run reference trees. For every other component the
    /// field becomes null, so after entering component 9 no stale subtree stays visible.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 8:
                activeReferenceTree = ref8;
                break;
            case 10:
                activeReferenceTree = ref10;
                break;
            case 12:
                activeReferenceTree = ref12;
                break;
            case 13:
                activeReferenceTree = ref13;
                break;
            case 14:
                activeReferenceTree = ref14;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Entry point for one evaluation pass. The agent and data are published in fields for the
    /// duration of the walk from Tick0 and cleared afterwards. Tick0's result stands for the whole
    /// tree. tickActive must be cleared before the pending reset runs; otherwise Reset would only
    /// record the request again instead of performing it.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender,
        object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Captured before the walk, so every component in this pass sees the same time through
        // LastTickTime.
        lastTickTime = Behave.Runtime.Resources.Time;
        var result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Runs a reset that Reset recorded while the walk was active, using the same agent, sender
        // and data as this tick.
        if (resetRequest)
            Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// Returns the whole tree to its start. Reset0 cascades through every component ticked since
    /// its last reset, calling ResetAgent for each entered decorator or action and Reset on each
    /// entered subtree. Afterwards the last-ticked markers and the context are back to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // When called during a tick, for example from a forward or a subtree, the reset is only
        // recorded. Tick carries it out once the walk has unwound, so no component state is
        // cleared while methods further up the stack are still using it.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        // Agent and data are published while Reset0 runs, as in Tick, and cleared afterwards.
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one agent call for an action or decorator id. For each known id the order is
    /// fixed. When init is true, the init forward runs, or else the agent's Init method if the
    /// agent is a BABehaviourLibrary_BehaviourImpl; a Failure there ends the call with Failure.
    /// Next, the tick forward runs, or else the agent's matching Tick method, or, for any other
    /// agent type, sender.ActiveAgent.Tick. Unknown ids are logged and fail.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender,
        string stringParameter, float floatParameter)
    {
        // Success is only the starting value; every path through the switch overwrites it.
        var result = Behave.Runtime.BehaveResult.Success;
        // The id, init flag and parameters are published before dispatch, so forwards and agent
        // methods can read them through ActiveID, TickInit, ActiveStringParameter and
        // ActiveFloatParameter.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // Id 29, which ReflectForwards pairs with StopAction. If init is true and AIFStop
            // returns Success or Running, the tick step still runs in the same call, so a first
            // tick performs both init and tick. Example: with init true, AIFStop null and an agent
            // that is not a BABehaviourLibrary_BehaviourImpl, the init step is skipped entirely
            // and the result comes from sender.ActiveAgent.Tick(sender).
            case 29:
                if (init)
                {
                    if (AIFStop != null)
                    {
                        // This break leaves the whole switch. A failed init never reaches the tick
                        // step, and the shared cleanup after the switch still runs.
                        if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                // An installed tick forward takes priority over the agent's own method, even when
                // the agent handled init. Init and tick can therefore come from different sources.
                if (ATFStop != null)
                {
                    result = ATFStop(sender);
                    break;
                }
                // Without a tick forward, a BABehaviourLibrary_BehaviourImpl agent gets its own
                // TickStopAction.
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                    break;
                }
                // Last resort for agents of any other type. The same generic Tick serves every id,
                // while the id stays in activeID for the duration of the call.
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 34, the Wait forwards. It uses the same init-then-tick order as id 29, with
            // InitWaitAction and TickWaitAction as the agent fallbacks. No TickN method of this
            // class passes id 34.
            case 34:
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFWait != null)
                {
                    result = ATFWait(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 27, the StartAnimation forwards, dispatched in the same order. No TickN method of
            // this class passes it.
            case 27:
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 35 routes WalkRandomDir through the same three tiers: forward, then
            // BABehaviourLibrary_BehaviourImpl method, then generic Tick.
            case 35:
                if (init)
                {
                    if (AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 8 selects the DieEffect forwards. It shares its number with component 8 but is
            // unrelated to ref8, because component numbers and agent ids are separate.
            case 8:
                if (init)
                {
                    if (AIFDieEffect != null)
                    {
                        if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 19, NotifyDeath, with the same init failure short-cut and three-tier tick.
            case 19:
                if (init)
                {
                    if (AIFNotifyDeath != null)
                    {
                        if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 1, AdjustExperience, dispatched exactly like id 29.
            case 1:
                if (init)
                {
                    if (AIFAdjustExperience != null)
                    {
                        if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFAdjustExperience != null)
                {
                    result = ATFAdjustExperience(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 7, Destroy. If the init step fails, TickDestroyAction and the tick forward are
            // not reached in that call.
            case 7:
                if (init)
                {
                    if (AIFDestroy != null)
                    {
                        if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFDestroy != null)
                {
                    result = ATFDestroy(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 24, SeekTarget, following the same order.
            case 24:
                if (init)
                {
                    if (AIFSeekTarget != null)
                    {
                        if (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFSeekTarget != null)
                {
                    result = ATFSeekTarget(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 3, Attack, following the same order.
            case 3:
                if (init)
                {
                    if (AIFAttack != null)
                    {
                        if (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFAttack != null)
                {
                    result = ATFAttack(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 11, EvadeTarget, following the same order.
            case 11:
                if (init)
                {
                    if (AIFEvadeTarget != null)
                    {
                        if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 25, SendMessage, is the only action id this class ticks itself. Component 9 sends
            // it with the string parameter "ChangeNameColor", which this method publishes in
            // activeStringParameter for the duration of the call.
            case 25:
                if (init)
                {
                    if (AIFSendMessage != null)
                    {
                        if (AIFSendMessage(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSendMessageAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFSendMessage != null)
                {
                    result = ATFSendMessage(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSendMessageAction(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 37, the Duration decorator. Decorators use the same init-then-tick order through
            // the DIF and DTF fields, with InitDurationDecorator and TickDurationDecorator as
            // fallbacks.
            case 37:
                if (init)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 59, WhileTargetNotInRange decorator, dispatched the same way. No TickN method of
            // this class passes it.
            case 59:
                if (init)
                {
                    if (DIFWhileTargetNotInRange != null)
                    {
                        if (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileTargetNotInRange != null)
                {
                    result = DTFWhileTargetNotInRange(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 54, WhileTargetInRange decorator, same order.
            case 54:
                if (init)
                {
                    if (DIFWhileTargetInRange != null)
                    {
                        if (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileTargetInRange != null)
                {
                    result = DTFWhileTargetInRange(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 47, WhileHealth decorator, same order.
            case 47:
                if (init)
                {
                    if (DIFWhileHealth != null)
                    {
                        if (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileHealth != null)
                {
                    result = DTFWhileHealth(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 50, WhileNotHealth decorator, same order.
            case 50:
                if (init)
                {
                    if (DIFWhileNotHealth != null)
                    {
                        if (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileNotHealth != null)
                {
                    result = DTFWhileNotHealth(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 43, WhileAlive, is ticked by component 1, the outermost decorator. Its result
            // decides whether anything below component 1 runs on a given tick.
            case 43:
                if (init)
                {
                    if (DIFWhileAlive != null)
                    {
                        if (DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileAlive != null)
                {
                    result = DTFWhileAlive(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 49, WhileNotCreative, is ticked by component 3, which guards component 4's
            // sequence.
            case 49:
                if (init)
                {
                    if (DIFWhileNotCreative != null)
                    {
                        if (DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileNotCreative != null)
                {
                    result = DTFWhileNotCreative(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 58, WhileTargetIsPlayer, is ticked by component 5 over the three-step sequence of
            // component 6.
            case 58:
                if (init)
                {
                    if (DIFWhileTargetIsPlayer != null)
                    {
                        if (DIFWhileTargetIsPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsPlayerDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileTargetIsPlayer != null)
                {
                    result = DTFWhileTargetIsPlayer(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsPlayerDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 48, WhileNotAngry, is ticked by component 7 over the reference tree ref8.
            case 48:
                if (init)
                {
                    if (DIFWhileNotAngry != null)
                    {
                        if (DIFWhileNotAngry(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotAngryDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileNotAngry != null)
                {
                    result = DTFWhileNotAngry(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotAngryDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 57, WhileTargetIsMob, is ticked by component 11 over ref12.
            case 57:
                if (init)
                {
                    if (DIFWhileTargetIsMob != null)
                    {
                        if (DIFWhileTargetIsMob(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsMobDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileTargetIsMob != null)
                {
                    result = DTFWhileTargetIsMob(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsMobDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Id 44, WhileAngry, is ticked by component 15 over ref10.
            case 44:
                if (init)
                {
                    if (DIFWhileAngry != null)
                    {
                        if (DIFWhileAngry(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAngryDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileAngry != null)
                {
                    result = DTFWhileAngry(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAngryDecorator(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // Any id outside the 23 cases is logged with its value and fails. A caller passing a
            // mismatched id sees Failure and an error message, not a silent success.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Cleanup shared by every case: the published id and parameters return to -1, empty and 0.
        // The flag in init stays as given.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Resets one action or decorator. A set reset forward replaces all other reset work for that
    /// id. Otherwise a BABehaviourLibrary_BehaviourImpl agent gets its matching Reset method. After
    /// that, for known and unknown ids alike, sender.ActiveAgent.Reset(sender) runs and the
    /// published parameters are cleared. Unlike TickAgent, this method neither logs nor rejects an
    /// unknown id.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 29:
                if (ARFStop != null)
                {
                    // With a forward installed the method returns here. activeID goes back to -1,
                    // but the generic ActiveAgent.Reset is not called, and the string and float
                    // parameters keep the values passed in until the next agent call overwrites
                    // them.
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                // Without a forward, a BABehaviourLibrary_BehaviourImpl agent resets its Stop
                // state. The break then leads on to the generic reset after the switch, so such an
                // agent receives both calls.
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
                }
                break;
            // Id 34 resets Wait the same way: either the forward alone, or ResetWaitAction
            // followed by the generic reset.
            case 34:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
                }
                break;
            case 27:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                }
                break;
            case 35:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
                }
                break;
            case 8:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
                }
                break;
            // Id 19 follows the same split between forward-only reset and agent method plus
            // generic reset.
            case 19:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
                }
                break;
            case 1:
                if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
                }
                break;
            case 7:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
                }
                break;
            case 24:
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
                }
                break;
            case 3:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
                }
                break;
            case 11:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
                }
                break;
            // Id 25 is reset from Reset9 with the same "ChangeNameColor" parameter it was ticked
            // with.
            case 25:
                if (ARFSendMessage != null)
                {
                    ARFSendMessage(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSendMessageAction(sender);
                }
                break;
            // Decorator resets follow the same pattern as the actions: early return with a
            // forward, fall-through without one.
            case 37:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
                }
                break;
            case 59:
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
                }
                break;
            case 54:
                if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
                }
                break;
            case 47:
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
                }
                break;
            case 50:
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
                }
                break;
            // Id 43 is reset from Reset1 whenever component 1 has been entered since its last
            // reset.
            case 43:
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
                }
                break;
            case 49:
                if (DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
                }
                break;
            case 58:
                if (DRFWhileTargetIsPlayer != null)
                {
                    DRFWhileTargetIsPlayer(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsPlayerDecorator(sender);
                }
                break;
            case 48:
                if (DRFWhileNotAngry != null)
                {
                    DRFWhileNotAngry(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotAngryDecorator(sender);
                }
                break;
            case 57:
                if (DRFWhileTargetIsMob != null)
                {
                    DRFWhileTargetIsMob(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsMobDecorator(sender);
                }
                break;
            case 44:
                if (DRFWhileAngry != null)
                {
                    DRFWhileAngry(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAngryDecorator(sender);
                }
                break;
            // Unknown ids go straight to the generic reset.
            default:
                break;
        }
        // Reached by every id without a reset forward. sender.ActiveAgent is called without a null
        // check, so this path requires the sender to have an active agent.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Installs the init delegate for one id, or removes it when given null. Returns true when the
    /// id belongs to this tree, and false for any other id, in which case nothing changes.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            // Ids and fields here mirror the cases of TickAgent. An id added there also needs a
            // line here, in SetTickForward, SetResetForward, ReflectForwards and ResetForwards.
            case 29: AIFStop = init; break;
            case 34: AIFWait = init; break;
            case 27: AIFStartAnimation = init; break;
            case 35: AIFWalkRandomDir = init; break;
            case 8: AIFDieEffect = init; break;
            case 19: AIFNotifyDeath = init; break;
            case 1: AIFAdjustExperience = init; break;
            case 7: AIFDestroy = init; break;
            case 24: AIFSeekTarget = init; break;
            case 3: AIFAttack = init; break;
            case 11: AIFEvadeTarget = init; break;
            case 25: AIFSendMessage = init; break;
            case 37: DIFDuration = init; break;
            case 59: DIFWhileTargetNotInRange = init; break;
            case 54: DIFWhileTargetInRange = init; break;
            case 47: DIFWhileHealth = init; break;
            case 50: DIFWhileNotHealth = init; break;
            case 43: DIFWhileAlive = init; break;
            case 49: DIFWhileNotCreative = init; break;
            case 58: DIFWhileTargetIsPlayer = init; break;
            case 48: DIFWhileNotAngry = init; break;
            case 57: DIFWhileTargetIsMob = init; break;
            case 44: DIFWhileAngry = init; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Uses the same id table as SetInitForward to write the tick delegates. A null argument makes
    /// TickAgent fall back to the agent's own Tick methods for that id.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 29: ATFStop = tick; break;
            case 34: ATFWait = tick; break;
            case 27: ATFStartAnimation = tick; break;
            case 35: ATFWalkRandomDir = tick; break;
            case 8: ATFDieEffect = tick; break;
            case 19: ATFNotifyDeath = tick; break;
            case 1: ATFAdjustExperience = tick; break;
            case 7: ATFDestroy = tick; break;
            case 24: ATFSeekTarget = tick; break;
            case 3: ATFAttack = tick; break;
            case 11: ATFEvadeTarget = tick; break;
            case 25: ATFSendMessage = tick; break;
            case 37: DTFDuration = tick; break;
            case 59: DTFWhileTargetNotInRange = tick; break;
            case 54: DTFWhileTargetInRange = tick; break;
            case 47: DTFWhileHealth = tick; break;
            case 50: DTFWhileNotHealth = tick; break;
            case 43: DTFWhileAlive = tick; break;
            case 49: DTFWhileNotCreative = tick; break;
            case 58: DTFWhileTargetIsPlayer = tick; break;
            case 48: DTFWhileNotAngry = tick; break;
            case 57: DTFWhileTargetIsMob = tick; break;
            case 44: DTFWhileAngry = tick; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Uses the same id table for the reset delegates. Once one is set, ResetAgent for that id
    /// calls only that delegate.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 29: ARFStop = reset; break;
            case 34: ARFWait = reset; break;
            case 27: ARFStartAnimation = reset; break;
            case 35: ARFWalkRandomDir = reset; break;
            case 8: ARFDieEffect = reset; break;
            case 19: ARFNotifyDeath = reset; break;
            case 1: ARFAdjustExperience = reset; break;
            case 7: ARFDestroy = reset; break;
            case 24: ARFSeekTarget = reset; break;
            case 3: ARFAttack = reset; break;
            case 11: ARFEvadeTarget = reset; break;
            case 25: ARFSendMessage = reset; break;
            case 37: DRFDuration = reset; break;
            case 59: DRFWhileTargetNotInRange = reset; break;
            case 54: DRFWhileTargetInRange = reset; break;
            case 47: DRFWhileHealth = reset; break;
            case 50: DRFWhileNotHealth = reset; break;
            case 43: DRFWhileAlive = reset; break;
            case 49: DRFWhileNotCreative = reset; break;
            case 58: DRFWhileTargetIsPlayer = reset; break;
            case 48: DRFWhileNotAngry = reset; break;
            case 57: DRFWhileTargetIsMob = reset; break;
            case 44: DRFWhileAngry = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Passes target to the three-argument overload once per id, pairing each of the 23 ids with
    /// its member-name stem, for example 29 with StopAction. A null target is ignored. These pairs
    /// must match the ids used in TickAgent, ResetAgent and the Set*Forward switches.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 29, "StopAction");
            ReflectForwards(target, 34, "WaitAction");
            ReflectForwards(target, 27, "StartAnimationAction");
            ReflectForwards(target, 35, "WalkRandomDirAction");
            ReflectForwards(target, 8, "DieEffectAction");
            ReflectForwards(target, 19, "NotifyDeathAction");
            ReflectForwards(target, 1, "AdjustExperienceAction");
            ReflectForwards(target, 7, "DestroyAction");
            ReflectForwards(target, 24, "SeekTargetAction");
            ReflectForwards(target, 3, "AttackAction");
            ReflectForwards(target, 11, "EvadeTargetAction");
            ReflectForwards(target, 25, "SendMessageAction");
            ReflectForwards(target, 37, "DurationDecorator");
            ReflectForwards(target, 59, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 47, "WhileHealthDecorator");
            ReflectForwards(target, 50, "WhileNotHealthDecorator");
            ReflectForwards(target, 43, "WhileAliveDecorator");
            ReflectForwards(target, 49, "WhileNotCreativeDecorator");
            ReflectForwards(target, 58, "WhileTargetIsPlayerDecorator");
            ReflectForwards(target, 48, "WhileNotAngryDecorator");
            ReflectForwards(target, 57, "WhileTargetIsMobDecorator");
            ReflectForwards(target, 44, "WhileAngryDecorator");
        }
    }

    /// <summary>
    /// Passes each of the 69 delegate fields by reference, together with target, to
    /// Resources.ClearDelegate. A field left out of this list would keep whatever delegate it holds
    /// after this call.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSendMessage, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSendMessage, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSendMessage, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetIsPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetIsPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetIsPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotAngry, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotAngry, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotAngry, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAngry, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAngry, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAngry, target);
    }

    /// <summary>
    /// Component 0 is the root: a sequence of component 1 and component 14 that advances one child
    /// per tick. Trace: with idx0 at 0 and component 1 succeeding, idx0 becomes 1 and the tree
    /// reports Running. On the next tick component 14 runs; its Success makes idx0 2, which resets
    /// the whole tree and reports Success. A Failure from either child resets everything and fails
    /// the tree. Running leaves idx0 unchanged, so the same child continues next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // rst0 is set before any child runs, so any reset from this point on clears this branch.
        rst0 = true;
        SetActiveComponent(0);
        var result = Behave.Runtime.BehaveResult.Success;
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick14(sender);
                break;
            // An idx0 beyond the children resets the tree and counts as a completed pass.
            default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        // Maps the child's result onto the sequence's result. Failure and a final Success both
        // reset; an intermediate Success reports Running, so the next child waits for the next
        // tick.
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            default:
                return result;
        }
    }

    /// <summary>
    /// Resets the root and, through the chained ResetN calls, every component below it that is
    /// marked as ticked. Because of the rst0 guard, a second call, such as the deferred Reset after
    /// Tick0 has already reset, does nothing.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset14(sender);
        rst0 = false;
    }

    /// <summary>
    /// Component 1 is decorator id 43 guarding component 2, and the decorator's answer picks the
    /// path. Success ticks the child and passes on its final result. Failure resets this branch and
    /// returns Success, so the root simply moves on. Running still ticks the child but always
    /// reports Running, resetting the child when it finishes. Example: decorator Running and child
    /// Success gives Reset2 and then Running, so the next tick starts component 2 from its first
    /// child.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // Calls go through sender rather than this. The tree passed in as sender, which may be an
        // outer tree running this one, handles dispatch and records the last ticked decorator.
        var result = sender.TickAgent(43, init1, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 43;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        // init1 is cleared only while the branch stays Running, so the next tick
                        // calls the decorator without init. A branch that finished went through
                        // Reset1, which set init1 back to true.
                        init1 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // A failing decorator does not fail the tree. The branch is reset and reported as
            // Success, so the root advances to component 14.
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            // For any other decorator result, such as Running, the child is still ticked, but this
            // component reports Running whatever the child returns.
            default:
                switch (Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        // Only the child is reset here, not the decorator. Decorator 43 keeps its
                        // state and is called with init false on the next tick.
                        Reset2(sender);
                        break;
                }
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Calls ResetAgent for id 43 before resetting the child, so the decorator is reset first and
    /// its subtree after. init1 goes back to true for the next run.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(43, sender, string.Empty, 0f);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Component 2 is a sequence of component 3 and component 13 (ref13), advancing one child per
    /// tick as in Tick0. Component 3 returns Success both when its work finishes and when its
    /// decorator fails, so ref13 runs on the following tick in either case.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        var result = Behave.Runtime.BehaveResult.Success;
        switch (idx2)
        {
            case 0:
                result = Tick3(sender);
                break;
            case 1:
                result = Tick13(sender);
                break;
            default:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Success:
                idx2++;
                if (idx2 >= 2)
                {
                    Reset2(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            default:
                return result;
        }
    }

    /// <summary>
    /// Clears idx2 and resets both children. Each child reset has its own guard, so only entered
    /// children do any work.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2) return;
        idx2 = 0;
        Reset3(sender);
        Reset13(sender);
        rst2 = false;
    }

    /// <summary>
    /// Component 3 is decorator id 49 guarding component 4, with the same three outcomes as
    /// component 1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        var result = sender.TickAgent(49, init3, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 49;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init3 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets decorator 49 through the sender, then component 4's sequence, and re-arms init3.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent(49, sender, string.Empty, 0f);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Component 4 is a sequence of component 5 and component 11. Unlike the other sequences, it
    /// does not wait a tick after its first child succeeds. When idx4 moves from 0 to 1, the switch
    /// on idx4 - 1 matches 0 and calls Tick4 again, so component 11 starts in the same tick. Trace:
    /// Tick5 succeeds, idx4 becomes 1, and the recursive Tick4 runs Tick11; if that also succeeds,
    /// idx4 reaches 2, and the sequence resets and reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        var result = Behave.Runtime.BehaveResult.Success;
        switch (idx4)
        {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick11(sender);
                break;
            default:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Success:
                idx4++;
                if (idx4 >= 2)
                {
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // Only the step from child 0 to child 1 continues immediately. The recursion goes
                // at most one level deep, because in the nested call idx4 can only go from 1 to 2,
                // which triggers the reset.
                switch (idx4 - 1)
                {
                    case 0:
                        return Tick4(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            default:
                return result;
        }
    }

    /// <summary>
    /// Clears idx4 and resets components 5 and 11 in order, each only if entered.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4) return;
        idx4 = 0;
        Reset5(sender);
        Reset11(sender);
        rst4 = false;
    }

    /// <summary>
    /// Component 5 is decorator id 58 over component 6, following the same pattern as component 1.
    /// A decorator Failure returns Success, which makes component 4 go straight on to component 11
    /// in the same tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        var result = sender.TickAgent(58, init5, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 58;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init5 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(58, sender, string.Empty, 0f);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Component 6 is a sequence of three children, components 7, 9 and 15, each started on its own
    /// tick. Trace: component 7 succeeds (idx6 becomes 1, Running), component 9 succeeds on the
    /// next tick (idx6 becomes 2, Running), and component 15 succeeds on the third (idx6 becomes 3,
    /// reset, Success). A Failure at any step resets all three and fails the sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        var result = Behave.Runtime.BehaveResult.Success;
        switch (idx6)
        {
            case 0:
                result = Tick7(sender);
                break;
            case 1:
                result = Tick9(sender);
                break;
            case 2:
                result = Tick15(sender);
                break;
            default:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Success:
                idx6++;
                if (idx6 >= 3)
                {
                    Reset6(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            default:
                return result;
        }
    }

    /// <summary>
    /// Resets the children in the order 7, 9, 15. The rst guards skip children not yet reached in
    /// this run.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6) return;
        idx6 = 0;
        Reset7(sender);
        Reset9(sender);
        Reset15(sender);
        rst6 = false;
    }

    /// <summary>
    /// Component 7 is decorator id 48 over the reference tree of component 8, with the same three
    /// outcomes as component 1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        var result = sender.TickAgent(48, init7, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 48;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init7 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent(48, sender, string.Empty, 0f);
        Reset8(sender);
        rst7 = false;
    }

    /// <summary>
    /// Component 8 runs ref8 with the sender's agent and data. A finished subtree is reset at once
    /// so its next run starts fresh, while Running passes straight up.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        var result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Success:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                return result;
        }
    }

    /// <summary>
    /// Resets ref8 only if it was ticked since the last reset, using the sender's agent and data,
    /// which Tick and Reset publish for the duration of their walk.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (!rst8) return;
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }

    /// <summary>
    /// Component 9 is the only action leaf: agent id 25 with the string parameter "ChangeNameColor"
    /// and float 0. init9 tracks whether the next call is a fresh start. Running clears it, while
    /// Success or Failure resets the component, which calls ResetAgent for id 25 and sets init9
    /// back to true.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        var result = sender.TickAgent(25, init9, sender, "ChangeNameColor", 0f);
        sender.LastTickedAction = 25;
        // Set directly from the result. After Running, the next tick continues without init; after
        // any other result, the next run starts with init.
        init9 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset9(sender);
            return (Behave.Runtime.BehaveResult.Success);
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset9(sender);
            return (Behave.Runtime.BehaveResult.Failure);
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets id 25 with the same parameters it was ticked with, and re-arms init9.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender)
    {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent(25, sender, "ChangeNameColor", 0f);
        rst9 = false;
    }

    /// <summary>
    /// Component 10 runs ref10. Only component 15 ticks it, so it runs only under decorator id 44.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        var result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Failure:
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Success:
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                return result;
        }
    }

    /// <summary>
    /// Guarded like the other subtree resets, so a ref10 that already finished and was reset is not
    /// reset again.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender)
    {
        if (!rst10) return;
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }

    /// <summary>
    /// Component 11 is decorator id 57 over ref12, reached from component 4 after component 5 has
    /// finished.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        var result = sender.TickAgent(57, init11, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 57;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick12(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset11(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset11(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init11 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset11(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick12(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset12(sender);
                        break;
                }
                init11 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets decorator 57 through the sender, then ref12, and re-arms init11.
    /// </summary>
    private void Reset11(Behave.Runtime.Tree sender)
    {
        if (!rst11) return;
        init11 = true;
        sender.ResetAgent(57, sender, string.Empty, 0f);
        Reset12(sender);
        rst11 = false;
    }

    /// <summary>
    /// Component 12 runs ref12, passing results through in the same way as component 8.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        var result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Failure:
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Success:
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                return result;
        }
    }

    private void Reset12(Behave.Runtime.Tree sender)
    {
        if (!rst12) return;
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }

    /// <summary>
    /// Component 13 runs ref13, the second child of component 2, which is ticked after component 3
    /// completes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        var result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Failure:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Success:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                return result;
        }
    }

    private void Reset13(Behave.Runtime.Tree sender)
    {
        if (!rst13) return;
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }

    /// <summary>
    /// Component 14 runs ref14, the root's second child. Its Success completes the root, which then
    /// resets the whole tree.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        var result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Failure:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Success:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                return result;
        }
    }

    private void Reset14(Behave.Runtime.Tree sender)
    {
        if (!rst14) return;
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst14 = false;
    }

    /// <summary>
    /// Component 15 is decorator id 44 over component 10 and is the last step of component 6's
    /// sequence. A Success from it, including one produced by a failing decorator, completes
    /// component 6.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        var result = sender.TickAgent(44, init15, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 44;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick10(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset15(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset15(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init15 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset15(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                // While the decorator is Running, a finished ref10 is reset at once, so its next
                // tick under this decorator starts it over.
                switch (Tick10(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset10(sender);
                        break;
                }
                init15 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets decorator 44 first, then ref10 through Reset10. The rst10 guard makes that second
    /// step do nothing if ref10 was already reset.
    /// </summary>
    private void Reset15(Behave.Runtime.Tree sender)
    {
        if (!rst15) return;
        init15 = true;
        sender.ResetAgent(44, sender, string.Empty, 0f);
        Reset10(sender);
        rst15 = false;
    }
}

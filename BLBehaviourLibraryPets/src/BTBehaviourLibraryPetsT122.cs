/*
 * Runs a fixed behaviour tree with these steps: tick component 25; tick component 23 with the
 * string "fly"; run component 10 under a component 32 decorator; then, behind a component 38
 * decorator, let the agent's priority query choose one of two branches. One branch is component 23
 * with "fly" followed by component 13 under a decorator. The other is component 23 with "gliding"
 * followed by component 14 under a decorator. Tick enters the root sequence Tick0, and each TickN
 * node keeps its progress in idxN, initN and rstN fields, so a node that returns Running resumes
 * where it stopped on the next pass. Leaves call TickAgent and ResetAgent on the sender tree with
 * a numeric id, and these dispatch to delegates stored by SetInitForward, SetTickForward and
 * SetResetForward or by ReflectForwards. When a slot is empty they fall back to the agent's own
 * Tick or Reset. ResetN calls cascade from a node to its children, and a Reset issued during Tick
 * is deferred until that Tick has unwound.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Special action fly
/// </summary>
public class BTBehaviourLibraryPetsT122 : Tree
{
	///<Summary>
    /// The name of the script.
    ///</Summary>
    public override string Name { get { return "PHOENIX/SpecialActionFly";}}
    
    #region Constructors
    
    /// <summary>
    /// Builds a tree bound to an agent: the library core is initialised before the base class is
    /// given the agent, and when reflectAgent is true ReflectForwards runs with the agent as
    /// target. With false the forward fields keep their default null, so TickAgent and ResetAgent
    /// use the agent's own Tick and Reset until forwards are set through the Set*Forward methods.
    /// </summary>
    internal BTBehaviourLibraryPetsT122(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        base.Init(agent);
        if (reflectAgent) { this.ReflectForwards(agent);}
    }

    /// <summary>
    /// Shorthand that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT122(IAgent agent) : this (agent, true) {}

    /// <summary>
    /// Creates an unbound tree: only the core is initialised, base.Init is not called, so no agent
    /// is attached and no forwards are reflected.
    /// </summary>
    internal BTBehaviourLibraryPetsT122()
    {
        Core.Init();
    }
    
    #endregion
    
    #region Main properties
    
    /// <summary>
    /// Tells the runtime which enum lists the action ids this tree dispatches.
    /// </summary>
    public override System.Type LibraryActions {
        get { return typeof(BLBehaviourLibraryPets.ActionType); }
    }
    
    /// <summary>
    /// tickActive is true only while Tick is on the stack; Reset reads it to defer itself, and
    /// resetRequest records that a deferred reset is waiting to run at the end of Tick.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    public override bool TickActive {
        get { return tickActive; }
    }
    
    /// <summary>
    /// Stored as the library's context enum but exposed as an int; Reset puts it back to Unknown.
    /// </summary>
    public override int ActiveContext {
        get { return (int)activeContext;}
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value;}
    }

    public override float Frequency {
        get { return 3f; }
    }

    /// <summary>
    /// Id of the node whose TickN ran most recently, written by SetActiveComponent; it is -1 until
    /// the first tick and is not cleared by Tick or Reset, so after a pass it names the last node
    /// visited.
    /// </summary>
    private int activeComponent = -1;
    public override int ActiveComponent {
        get { return activeComponent;}
    }
    
    /// <summary>
    /// Component id being dispatched inside TickAgent or ResetAgent, and -1 between calls; forward
    /// delegates invoked during a dispatch see it through ActiveID.
    /// </summary>
    private int activeID = -1;
    public override int ActiveID {
        get { return activeID; }
    }

    /// <summary>
    /// String and float parameters of the component being dispatched; set on entry to TickAgent and
    /// ResetAgent and put back to empty and 0 when TickAgent finishes.
    /// </summary>
    private string activeStringParameter = string.Empty;
    public override string ActiveStringParameter {
        get { return activeStringParameter; }
    }

    private float activeFloatParameter;
    public override float ActiveFloatParameter {
        get { return activeFloatParameter;}
    }

    /// <summary>
    /// Mirrors the init argument of the current TickAgent call: true on a component's first tick,
    /// false while it continues after a Running result.
    /// </summary>
    private bool init;
    public override bool TickInit {
        get { return init; }
    }

    /// <summary>
    /// Agent and data given to Tick or Reset, held only for the length of that call and nulled
    /// afterwards.
    /// </summary>
    private IAgent activeAgent;
    public override IAgent ActiveAgent {
        get { return activeAgent; }
    }

    private object activeData;
    public override object ActiveData {
        get { return activeData; }
    }

    private Tree activeReferenceTree;
    public override Tree ActiveReferenceTree {
        get { return activeReferenceTree; }
    }

    /// <summary>
    /// Both enums start at Unknown and are put back to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    /// <summary>
    /// Setting LastTickedAction or LastTickedDecorator also copies the number into lastTicked, so
    /// LastTicked reports whichever was set most recently; for example, ticking decorator node 4
    /// and then its child leaf sets it to 32 and then to 10.
    /// </summary>
    public override int LastTickedAction {
        get { return (int)lastTickedAction;}
        set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction;}
    }

    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    public override int LastTickedDecorator {
        get { return (int)lastTickedDecorator;}
        set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator;}
    }

    /// <summary>
    /// Unlike the two enums above, lastTicked is not cleared by Reset.
    /// </summary>
    private int lastTicked;
    public override int LastTicked {
        get { return lastTicked; }
    }

    /// <summary>
    /// Taken from Resources.Time at the start of every Tick.
    /// </summary>
    private float lastTickTime;
    public override float LastTickTime {
        get { return lastTickTime;}
    }

    public override int DataSize {
        get { return 105; }
    }
    
    public override bool DebugAvailable {
        get { return false; }
    }
    
    public override byte[] AssetData {
        get { return null; }
    }
    
    /// <summary>
    /// Always reports true; any value assigned through the setter is discarded.
    /// </summary>
    public override bool Plugged {
        get { return true; }
        set { }
    }

    /// <summary>
    /// Records which node is being ticked; the switch has only a default branch, so every id clears
    /// activeReferenceTree and ActiveReferenceTree stays null.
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
    
    public override string ToString ()
    {
        return Name;
    }
    
    #endregion
    
    #region Core functions
    
    /// <summary>
    /// Runs one pass. It publishes the agent, data and time, runs the root sequence once, and then
    /// clears the agent and data again. A Reset requested during the pass was only flagged, so it
    /// is carried out here once tickActive is false, which keeps node state from being cleared
    /// while the nodes below are still on the stack. The root's Success, Failure or Running result
    /// is returned unchanged, even when that deferred reset runs.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        
        BehaveResult result = Tick0(sender);
        
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // resetRequest can only have been set by a Reset call made while tickActive was true, that
        // is, from somewhere inside Tick0.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// Rewinds the whole tree. If Tick is running, it only sets resetRequest and returns, and Tick
    /// calls it again once the pass has unwound. Otherwise Reset0 cascades through every node
    /// ticked since its last reset, each one calling ResetAgent for its component. Then the
    /// last-ticked and context enums return to Unknown.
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
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    #endregion
    
    #region Components
    
    /// <summary>
    /// Dispatches one tick of a component id. When init is true and an init forward is set, that
    /// forward runs first, and a Failure from it ends the call with Failure without any tick.
    /// Otherwise the tick forward runs, or the agent's own Tick when no tick forward is set. After
    /// the first tick the init forward is skipped. Example: id 10 with init true and no forwards
    /// set returns whatever sender.ActiveAgent.Tick returns.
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
            // Action id: 25.
            case 25:
                // Every case below follows this pattern: optional init forward, then the tick
                // forward, with sender.ActiveAgent.Tick as the fallback for an empty tick slot.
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
                        result = sender.ActiveAgent.Tick(sender);
                    }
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
            // Action id: 23.
            case 23:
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
                else if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Action id: 10.
            case 10:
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
                else if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Action id: 13.
            case 13:
                if (init && AIFFlyRandomDir != null)
                {
                    if (AIFFlyRandomDir(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else if (ATFFlyRandomDir != null)
                    {
                        result = ATFFlyRandomDir(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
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
            // Action id: 14.
            case 14:
                if (init && AIFFlyRandomDirHorisontal != null)
                {
                    if (AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else if (ATFFlyRandomDirHorisontal != null)
                    {
                        result = ATFFlyRandomDirHorisontal(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                else if (ATFFlyRandomDirHorisontal != null)
                {
                    result = ATFFlyRandomDirHorisontal(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Decorator id: 32.
            case 32:
                if (init && DIFDuration != null)
                {
                    if (DIFDuration(sender) == BehaveResult.Failure)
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
            // Decorator id: 38.
            case 38:
                if (init && DIFIfRandom != null)
                {
                    if (DIFIfRandom(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else if (DTFIfRandom != null)
                    {
                        result = DTFIfRandom(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                else if (DTFIfRandom != null)
                {
                    result = DTFIfRandom(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Ids outside the seven handled above are logged and fail, so a node wired to a wrong
            // id fails its branch instead of ticking the agent.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Cleared after the switch, so ActiveID is -1 whenever no dispatch is under way.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    
    /// <summary>
    /// Resets one component. If a reset forward is set for the id, it is called and the method
    /// returns with only activeID cleared, so the string and float parameters given here stay
    /// visible until the next dispatch. Otherwise, and for any unknown id, the agent's own Reset is
    /// called.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // Action id: 25.
            case 25:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            // Action id: 23.
            case 23:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            // Action id: 10.
            case 10:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            // Action id: 13.
            case 13:
                if (ARFFlyRandomDir != null)
                {
                    ARFFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            // Action id: 14.
            case 14:
                if (ARFFlyRandomDirHorisontal != null)
                {
                    ARFFlyRandomDirHorisontal(sender);
                    activeID = -1;
                    return;
                }
                break;
            // Decorator id: 32.
            case 32:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            // Decorator id: 38.
            case 38:
                if (DRFIfRandom != null)
                {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break;
            default:
                break;
        }
        // Reached when no reset forward handled the id; unknown ids also land here rather than
        // being logged as in TickAgent.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Returns true when there is an available forwarded decorator.
    /// </summary>
    /// <returns> Returns true or false </returns>
    /// <param name="id"> The ID of the decorator. </param>
    /// <param name="init"> Init forward. </param>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Stores the init delegate for a known id and replaces any earlier one; passing null
        // empties the slot, so TickAgent skips the init step. For ids other than 25, 23, 10, 13,
        // 14, 32 and 38 it stores nothing and returns false.
        switch (id)
        {
            // Action id: 25.
            case 25:
                AIFStop = init;
                break;
            // Action id: 23.
            case 23:
                AIFStartAnimation = init;
                break;
            // Action id: 10.
            case 10:
                AIFEvadeTarget = init;
                break;
            // Action id: 13.
            case 13:
                AIFFlyRandomDir = init;
                break;
            // Action id: 14.
            case 14:
                AIFFlyRandomDirHorisontal = init;
                break;
            // Decorator id: 32.
            case 32:
                DIFDuration = init;
                break;
            // Decorator id: 38.
            case 38:
                DIFIfRandom = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true when there is an available forwarded decorator.
    /// </summary>
    /// <returns> Returns true or false </returns>
    /// <param name="id"> The ID of the decorator. </param>
    /// <param name="tick"> Tick forward. </param>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Accepts the same id set as SetInitForward; an empty tick slot makes TickAgent call the
        // agent's Tick instead.
        switch (id)
        {
            // Action id: 25.
            case 25:
                ATFStop = tick;
                break;
            // Action id: 23.
            case 23:
                ATFStartAnimation = tick;
                break;
            // Action id: 10.
            case 10:
                ATFEvadeTarget = tick;
                break;
            // Action id: 13.
            case 13:
                ATFFlyRandomDir = tick;
                break;
            // Action id: 14.
            case 14:
                ATFFlyRandomDirHorisontal = tick;
                break;
            // Decorator id: 32.
            case 32:
                DTFDuration = tick;
                break;
            // Decorator id: 38.
            case 38:
                DTFIfRandom = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true when there is an available forwarded decorator.
    /// </summary>
    /// <returns> Returns true or false </returns>
    /// <param name="id"> The ID of the decorator. </param>
    /// <param name="reset"> Reset forward. </param>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Accepts the same id set again; an empty reset slot makes ResetAgent call the agent's
        // Reset instead.
        switch (id)
        {
            // Action id: 25.
            case 25:
                ARFStop = reset;
                break;
            // Action id: 23.
            case 23:
                ARFStartAnimation = reset;
                break;
            // Action id: 10.
            case 10:
                ARFEvadeTarget = reset;
                break;
            // Action id: 13.
            case 13:
                ARFFlyRandomDir = reset;
                break;
            // Action id: 14.
            case 14:
                ARFFlyRandomDirHorisontal = reset;
                break;
            // Decorator id: 32.
            case 32:
                DRFDuration = reset;
                break;
            // Decorator id: 38.
            case 38:
                DRFIfRandom = reset;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// A null target leaves every slot untouched. Otherwise the base overload is called once for
    /// each of the seven ids the Set*Forward methods accept, each paired with that component's
    /// name.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
        {
            return;
        }
        // Action id: 25.
        base.ReflectForwards(target, 25, "StopAction");
        // Action id: 23.
        base.ReflectForwards(target, 23, "StartAnimationAction");
        // Action id: 10.
        base.ReflectForwards(target, 10, "EvadeTargetAction");
        // Action id: 13.
        base.ReflectForwards(target, 13, "FlyRandomDirAction");
        // Action id: 14.
        base.ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
        // Decorator id: 32.
        base.ReflectForwards(target, 32, "DurationDecorator");
        // Decorator id: 38.
        base.ReflectForwards(target, 38, "IfRandomDecorator");
    }

    /// <summary>
    /// Clears all subscribed forward events.
    /// </summary>
    /// <param name="target"> Target. </param>
    public override void ResetForwards(object target)
    {
        // =========== Init forwards ===========
        
        Resources.ClearDelegate(ref this.AIFStop, target);
        Resources.ClearDelegate(ref this.AIFStartAnimation, target);
        Resources.ClearDelegate(ref this.AIFEvadeTarget, target);
        Resources.ClearDelegate(ref this.AIFFlyRandomDir, target);
        Resources.ClearDelegate(ref this.AIFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref this.DIFDuration, target);
        Resources.ClearDelegate(ref this.DIFIfRandom, target);
        
        // =========== Tick forwards ===========
        
        Resources.ClearDelegate(ref this.ATFStop, target);
        Resources.ClearDelegate(ref this.ATFStartAnimation, target);
        Resources.ClearDelegate(ref this.ATFEvadeTarget, target);
        Resources.ClearDelegate(ref this.ATFFlyRandomDir, target);
        Resources.ClearDelegate(ref this.ATFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref this.DTFDuration, target);
        Resources.ClearDelegate(ref this.DTFIfRandom, target);
        
        // =========== Reset forwards ===========
        
        Resources.ClearDelegate(ref this.ARFStop, target);
        Resources.ClearDelegate(ref this.ARFStartAnimation, target);
        Resources.ClearDelegate(ref this.ARFEvadeTarget, target);
        Resources.ClearDelegate(ref this.ARFFlyRandomDir, target);
        Resources.ClearDelegate(ref this.ARFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref this.DRFDuration, target);
        Resources.ClearDelegate(ref this.DRFIfRandom, target);
    }

    #endregion
    
    /// <summary>
    /// Per-node first-tick flags, passed as init to TickAgent or, for node 7, deciding whether the
    /// selector chooses again. A node sets its flag false while it is Running, and its Reset or a
    /// finished result sets it back to true, so the next tick counts as a fresh start.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    private bool init15 = true;
    private bool init16 = true;

    #region Forwards
    
    /// <summary>
    /// Three slots per component id: init (AIF/DIF), tick (ATF/DTF) and reset (ARF/DRF). The
    /// trailing number is the id that TickAgent, ResetAgent and the Set*Forward methods switch on.
    /// </summary>
    private TickForward AIFStop; // 25
    private TickForward ATFStop; // 25
    private ResetForward ARFStop; // 25
    private TickForward AIFStartAnimation; // 23
    private TickForward ATFStartAnimation; // 23
    private ResetForward ARFStartAnimation; // 23
    private TickForward AIFEvadeTarget; // 10
    private TickForward ATFEvadeTarget; // 10
    private ResetForward ARFEvadeTarget; // 10
    private TickForward AIFFlyRandomDir; // 13
    private TickForward ATFFlyRandomDir; // 13
    private ResetForward ARFFlyRandomDir; // 13
    private TickForward AIFFlyRandomDirHorisontal; // 14
    private TickForward ATFFlyRandomDirHorisontal; // 14
    private ResetForward ARFFlyRandomDirHorisontal; // 14
    private TickForward DIFDuration; // 32
    private TickForward DTFDuration; // 32
    private ResetForward DRFDuration; // 32
    private TickForward DIFIfRandom; // 38
    private TickForward DTFIfRandom; // 38
    private ResetForward DRFIfRandom; // 38

    #endregion
    
    #region Sequence 0
    
    /// <summary>
    /// Root sequence. idx0 picks the child: 0 for the component 25 leaf and 1 for Sequence 3.
    /// Success moves on to the next child; a Failure resets the whole sequence and fails it;
    /// Running keeps idx0, so the next Tick resumes there. Example: the leaf succeeds, idx0 becomes
    /// 1, Tick0 re-enters and ticks Sequence 3 in the same pass, and if that returns Running, Tick0
    /// returns Running with idx0 still at 1.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the node as touched, so Reset0 only does work when this node has run since its
        // last reset.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult childResult0;
        switch (idx0)
        {
            case 0:
                childResult0 = Tick1(sender);
                break;
            case 1:
                childResult0 = Tick3(sender);
                break;
            // Only reached if idx0 is outside 0..1; the sequence rewinds and counts as succeeded.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (childResult0)
        {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                // Moving from child 0 to child 1 re-enters Tick0, so both children can run within
                // one pass instead of waiting for the next Tick.
                if (idx0 == 1)
                {
                    return Tick0(sender);
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Guarded by rst0, so the reset only cascades if Tick0 has run since the last one. It rewinds
    /// idx0 and resets both children, each of which applies its own guard.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if(!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        rst0 = false;
    }

    #endregion
    
    #region Action StopAction
    
    /// <summary>
    /// Progress and reset flags of the root sequence; they are declared here but are read and
    /// written only by Tick0 and Reset0.
    /// </summary>
    private int idx0 = 0;
    private bool rst0;
    private bool rst1;
    /// <summary>
    /// Leaf for component 25. It ticks the component through the sender with init1 and records 25
    /// as the last ticked action. A finished result, either Success or Failure, resets the leaf,
    /// which calls ResetAgent for id 25 before the result is passed up to the root.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // The tick goes through sender rather than this, so the dispatch, forwards and agent are
        // those of the tree passed into Tick.
        BehaveResult childResult1 = sender.TickAgent(25, init1, sender, string.Empty, 0f);
        // Written after the dispatch, so while TickAgent runs, LastTickedAction still holds the
        // previous value.
        sender.LastTickedAction = 25;
        // After Running, the next tick passes init false, so TickAgent skips the init forward; any
        // other result re-arms the flag.
        init1 = childResult1 == BehaveResult.Running ? false : true;
        if (childResult1 == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        else if (childResult1 == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        else
        {
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Skipped unless Tick1 has run since the last reset, so ResetAgent is never called for this
    /// leaf if it has not been ticked.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if(!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(25, sender, string.Empty, 0f);
        rst1 = false;
    }

    #endregion
    

    #region Action StartAnimationAction fly
    
    private bool rst2;
    /// <summary>
    /// Leaf for component 23 with the string parameter "fly", using the same tick and reset pattern
    /// as the component 25 leaf; it is the first child of Sequence 12.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult childResult2 = sender.TickAgent(23, init2, sender, "fly", 0f);
        sender.LastTickedAction = 23;
        init2 = childResult2 == BehaveResult.Running ? false : true;
        if (childResult2 == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        else if (childResult2 == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else
        {
            return BehaveResult.Running;
        }
    }
    
    private void Reset2(Tree sender)
    {
        if(!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(23, sender, "fly", 0f);
        rst2 = false;
    }

    #endregion
    

    #region Sequence 3
    
    private int idx3 = 0;
    private bool rst3;
    /// <summary>
    /// Second child of the root: it runs Sequence 12 and then the component 38 decorator node.
    /// Unlike the other sequences, it does not re-enter itself after its first child succeeds. When
    /// Sequence 12 succeeds, idx3 becomes 1 and Running is returned, so the decorator is first
    /// ticked on the following Tick pass.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult childResult3;
        switch (idx3)
        {
            case 0:
                childResult3 = Tick12(sender);
                break;
            case 1:
                childResult3 = Tick6(sender);
                break;
            default:
                Reset3(sender);
                return BehaveResult.Success;
        }
        switch (childResult3)
        {
            case BehaveResult.Success:
                idx3++;
                if (idx3 >= 2)
                {
                    Reset3(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Rewinds idx3 and resets both children; each child's own rst flag decides whether that reset
    /// does anything.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if(!rst3)
        {
            return;
        }
        idx3 = 0;
        Reset12(sender);
        Reset6(sender);
        rst3 = false;
    }

    #endregion
    

    #region Decorator DurationDecorator 4
    
    private bool rst4;
    /// <summary>
    /// Decorator node for component 32 with float parameter 0.2, wrapping the component 10 leaf. If
    /// the decorator returns Success, the child is ticked and its finished result is passed up
    /// after the node resets. If it returns Failure, the node resets and reports Success, so
    /// Sequence 12 moves on. If it returns Running, the child is still ticked but restarted
    /// whenever it finishes, so only the decorator ends the branch.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult childResult4 = sender.TickAgent(32, init4, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 32;
        switch (childResult4)
        {
            case BehaveResult.Success:
                switch(Tick5(sender))
                {
                    case BehaveResult.Failure:
                        Reset4(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Success:
                        Reset4(sender);
                        return BehaveResult.Success;
                    // Child still Running: init4 false makes the next TickAgent call skip the
                    // decorator's init forward.
                    default:
                        init4 = false;
                        return BehaveResult.Running;
                }
            // The decorator's own failure becomes Success for the parent, and the child is reset
            // along with the node.
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Success;
            // Child results are not returned here: a finished child is reset so its next tick
            // starts it again with init true, and the node keeps reporting Running.
            default:
                switch(Tick5(sender))
                {
                    case BehaveResult.Failure:
                        Reset5(sender);
                        break;
                    case BehaveResult.Success:
                        Reset5(sender);
                        break;
                }
                init4 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets the decorator component first, then its child leaf.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if(!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(32, sender, string.Empty, 0.2f);
        Reset5(sender);
        rst4 = false;
    }

    #endregion
    

    #region Action EvadeTargetAction
    
    private bool rst5;
    /// <summary>
    /// Leaf for component 10 with float parameter 1, ticked only from decorator node 4 and using
    /// the same tick and reset pattern as the other leaves.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult childResult5 = sender.TickAgent(10, init5, sender, string.Empty, 1f);
        sender.LastTickedAction = 10;
        init5 = childResult5 == BehaveResult.Running ? false : true;
        if (childResult5 == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        else if (childResult5 == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        else
        {
            return BehaveResult.Running;
        }
    }
    
    private void Reset5(Tree sender)
    {
        if(!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(10, sender, string.Empty, 1f);
        rst5 = false;
    }

    #endregion
    

    #region Decorator IfRandomDecorator 6
    
    private bool rst6;
    /// <summary>
    /// Decorator node for component 38 with float parameter 0.5, wrapping the priority selector,
    /// with the same result handling as the component 32 decorators. A Failure from component 38
    /// skips the selector and still reports Success, which completes Sequence 3 and then the root
    /// in that pass.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult childResult6 = sender.TickAgent(38, init6, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 38;
        switch (childResult6)
        {
            case BehaveResult.Success:
                switch(Tick7(sender))
                {
                    case BehaveResult.Failure:
                        Reset6(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Success:
                        Reset6(sender);
                        return BehaveResult.Success;
                    default:
                        init6 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Success;
            // While component 38 is Running, the selector is ticked each pass and reset whenever
            // it finishes, so a new branch choice is made on the next pass.
            default:
                switch(Tick7(sender))
                {
                    case BehaveResult.Failure:
                        Reset7(sender);
                        break;
                    case BehaveResult.Success:
                        Reset7(sender);
                        break;
                }
                init6 = false;
                return BehaveResult.Running;
        }
    }
    
    private void Reset6(Tree sender)
    {
        if(!rst6)
        {
            return;
        }
        init6 = true;
        sender.ResetAgent(38, sender, string.Empty, 0.5f);
        Reset7(sender);
        rst6 = false;
    }

    #endregion
    

    #region Priority selector 7
    
    private int idx7 = 0;
    private bool rst7;
    /// <summary>
    /// Priority selector. On a fresh start (init7 true), it asks the agent's SelectTopPriority for
    /// a branch and stores 13 or 14 in idx7. While that branch is Running, init7 stays false, so
    /// later ticks resume it without asking again. Any other answer fails without ticking a branch,
    /// and because init7 stays true the next tick asks again. A finished branch resets the selector
    /// and clears the choice.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        if(init7)
        {
            // The numeric arguments are passed through as given; only PriorityOutput1 and
            // PriorityOutput2 lead to a branch.
            switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0,1,0,1,0,1,2,3))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                    idx7 = 13;
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                    idx7 = 14;
                    break;
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                    return BehaveResult.Failure;
                default:
                    return BehaveResult.Failure;
            }
        }
        // Failure remains the result if idx7 holds neither branch id.
        BehaveResult result7 = BehaveResult.Failure;
        switch(idx7)
        {
            case 13:
                result7 = Tick13(sender);
                break;
            case 14:
                result7 = Tick14(sender);
                break;
            default:
                break;
        }
        switch (result7)
        {
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
            // Only Running keeps the branch choice; init7 false stops the next tick from choosing
            // again.
            case BehaveResult.Running:
                init7 = false;
                return BehaveResult.Running;
            default:
                return BehaveResult.Failure;
        }
    }
    
    /// <summary>
    /// Clears the choice and the first-tick flag, then resets both branch sequences; the one that
    /// was never ticked returns at once through its own guard.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        idx7 = 0;
        Reset13(sender);
        Reset14(sender);
        rst7 = false;
    }

    #endregion
    

    #region Decorator DurationDecorator 8
    
    private bool rst8;
    /// <summary>
    /// Component 32 decorator with the same parameters and result handling as node 4, wrapping the
    /// component 13 leaf; it is the second child of the PriorityOutput1 sequence.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult childResult8 = sender.TickAgent(32, init8, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 32;
        switch (childResult8)
        {
            case BehaveResult.Success:
                switch(Tick9(sender))
                {
                    case BehaveResult.Failure:
                        Reset8(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Success:
                        Reset8(sender);
                        return BehaveResult.Success;
                    default:
                        init8 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Success;
            default:
                switch(Tick9(sender))
                {
                    case BehaveResult.Failure:
                        Reset9(sender);
                        break;
                    case BehaveResult.Success:
                        Reset9(sender);
                        break;
                }
                init8 = false;
                return BehaveResult.Running;
        }
    }
    
    private void Reset8(Tree sender)
    {
        if(!rst8)
        {
            return;
        }
        init8 = true;
        sender.ResetAgent(32, sender, string.Empty, 0.2f);
        Reset9(sender);
        rst8 = false;
    }

    #endregion
    

    #region Action FlyRandomDirAction
    
    private bool rst9;
    /// <summary>
    /// Leaf for component 13 with float parameter 1, ticked only from decorator node 8.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult childResult9 = sender.TickAgent(13, init9, sender, string.Empty, 1f);
        sender.LastTickedAction = 13;
        init9 = childResult9 == BehaveResult.Running ? false : true;
        if (childResult9 == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        else if (childResult9 == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        else
        {
            return BehaveResult.Running;
        }
    }
    
    private void Reset9(Tree sender)
    {
        if(!rst9)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent(13, sender, string.Empty, 1f);
        rst9 = false;
    }

    #endregion
    

    #region Decorator DurationDecorator 10
    
    private bool rst10;
    /// <summary>
    /// Component 32 decorator with the same parameters and result handling as node 4, wrapping the
    /// component 14 leaf; it is the second child of the PriorityOutput2 sequence.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult childResult10 = sender.TickAgent(32, init10, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 32;
        switch (childResult10)
        {
            case BehaveResult.Success:
                switch(Tick11(sender))
                {
                    case BehaveResult.Failure:
                        Reset10(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Success:
                        Reset10(sender);
                        return BehaveResult.Success;
                    default:
                        init10 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Success;
            default:
                switch(Tick11(sender))
                {
                    case BehaveResult.Failure:
                        Reset11(sender);
                        break;
                    case BehaveResult.Success:
                        Reset11(sender);
                        break;
                }
                init10 = false;
                return BehaveResult.Running;
        }
    }
    
    private void Reset10(Tree sender)
    {
        if(!rst10)
        {
            return;
        }
        init10 = true;
        sender.ResetAgent(32, sender, string.Empty, 0.2f);
        Reset11(sender);
        rst10 = false;
    }

    #endregion
    

    #region Action FlyRandomDirHorisontalAction
    
    private bool rst11;
    /// <summary>
    /// Leaf for component 14 with float parameter 1, ticked only from decorator node 10.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult childResult11 = sender.TickAgent(14, init11, sender, string.Empty, 1f);
        sender.LastTickedAction = 14;
        init11 = childResult11 == BehaveResult.Running ? false : true;
        if (childResult11 == BehaveResult.Failure)
        {
            Reset11(sender);
            return BehaveResult.Failure;
        }
        else if (childResult11 == BehaveResult.Success)
        {
            Reset11(sender);
            return BehaveResult.Success;
        }
        else
        {
            return BehaveResult.Running;
        }
    }
    
    private void Reset11(Tree sender)
    {
        if(!rst11)
        {
            return;
        }
        init11 = true;
        sender.ResetAgent(14, sender, string.Empty, 1f);
        rst11 = false;
    }

    #endregion
    

    #region Sequence 12
    
    private int idx12 = 0;
    private bool rst12;
    /// <summary>
    /// First child of Sequence 3: component 23 with "fly", then decorator node 4. Like the root, it
    /// re-enters itself after the first child succeeds, so a successful animation tick reaches the
    /// decorator in the same pass.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult childResult12;
        switch (idx12)
        {
            case 0:
                childResult12 = Tick2(sender);
                break;
            case 1:
                childResult12 = Tick4(sender);
                break;
            default:
                Reset12(sender);
                return BehaveResult.Success;
        }
        switch (childResult12)
        {
            case BehaveResult.Success:
                idx12++;
                if (idx12 >= 2)
                {
                    Reset12(sender);
                    return BehaveResult.Success;
                }
                // Only the move from child 0 to child 1 is taken in the same pass; reaching 2 has
                // already returned above.
                if (idx12 == 1)
                {
                    return Tick12(sender);
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    private void Reset12(Tree sender)
    {
        if(!rst12)
        {
            return;
        }
        idx12 = 0;
        Reset2(sender);
        Reset4(sender);
        rst12 = false;
    }

    #endregion
    

    #region Sequence PriorityOutput1
    
    private int idx13 = 0;
    private bool rst13;
    /// <summary>
    /// Branch taken for PriorityOutput1: component 23 with "fly", then decorator node 8, with the
    /// same sequence logic as Sequence 12, including the same-pass move to the second child.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult childResult13;
        switch (idx13)
        {
            case 0:
                childResult13 = Tick15(sender);
                break;
            case 1:
                childResult13 = Tick8(sender);
                break;
            default:
                Reset13(sender);
                return BehaveResult.Success;
        }
        switch (childResult13)
        {
            case BehaveResult.Success:
                idx13++;
                if (idx13 >= 2)
                {
                    Reset13(sender);
                    return BehaveResult.Success;
                }
                if (idx13 == 1)
                {
                    return Tick13(sender);
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    private void Reset13(Tree sender)
    {
        if(!rst13)
        {
            return;
        }
        idx13 = 0;
        Reset15(sender);
        Reset8(sender);
        rst13 = false;
    }

    #endregion

    #region Sequence PriorityOutput2
    
    private int idx14 = 0;
    private bool rst14;
    /// <summary>
    /// Branch taken for PriorityOutput2: component 23 with "gliding", then decorator node 10, with
    /// the same sequence logic.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult childResult14;
        switch (idx14)
        {
            case 0:
                childResult14 = Tick16(sender);
                break;
            case 1:
                childResult14 = Tick10(sender);
                break;
            default:
                Reset14(sender);
                return BehaveResult.Success;
        }
        switch (childResult14)
        {
            case BehaveResult.Success:
                idx14++;
                if (idx14 >= 2)
                {
                    Reset14(sender);
                    return BehaveResult.Success;
                }
                if (idx14 == 1)
                {
                    return Tick14(sender);
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    private void Reset14(Tree sender)
    {
        if(!rst14)
        {
            return;
        }
        idx14 = 0;
        Reset16(sender);
        Reset10(sender);
        rst14 = false;
    }

    #endregion
    

    #region Action StartAnimationAction fly
    
    private bool rst15;
    /// <summary>
    /// Leaf for component 23 with "fly" under PriorityOutput1; it has its own init15 and rst15
    /// flags, so its state is separate from the "fly" leaf in Sequence 12.
    /// </summary>
    private BehaveResult Tick15(Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult childResult15 = sender.TickAgent(23, init15, sender, "fly", 0f);
        sender.LastTickedAction = 23;
        init15 = childResult15 == BehaveResult.Running ? false : true;
        if (childResult15 == BehaveResult.Failure)
        {
            Reset15(sender);
            return BehaveResult.Failure;
        }
        else if (childResult15 == BehaveResult.Success)
        {
            Reset15(sender);
            return BehaveResult.Success;
        }
        else
        {
            return BehaveResult.Running;
        }
    }
    
    private void Reset15(Tree sender)
    {
        if(!rst15)
        {
            return;
        }
        init15 = true;
        sender.ResetAgent(23, sender, "fly", 0f);
        rst15 = false;
    }

    #endregion
    

    #region Action StartAnimationAction gliding
    
    private bool rst16;
    /// <summary>
    /// Leaf for component 23 with the string parameter "gliding", the first child of the
    /// PriorityOutput2 sequence; its reset passes the same string to ResetAgent.
    /// </summary>
    private BehaveResult Tick16(Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult childResult16 = sender.TickAgent(23, init16, sender, "gliding", 0f);
        sender.LastTickedAction = 23;
        init16 = childResult16 == BehaveResult.Running ? false : true;
        if (childResult16 == BehaveResult.Failure)
        {
            Reset16(sender);
            return BehaveResult.Failure;
        }
        else if (childResult16 == BehaveResult.Success)
        {
            Reset16(sender);
            return BehaveResult.Success;
        }
        else
        {
            return BehaveResult.Running;
        }
    }
    
    private void Reset16(Tree sender)
    {
        if(!rst16)
        {
            return;
        }
        init16 = true;
        sender.ResetAgent(23, sender, "gliding", 0f);
        rst16 = false;
    }

    #endregion
    
}

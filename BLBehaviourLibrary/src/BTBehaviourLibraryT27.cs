/*
 * Evaluates a fixed behaviour tree named MOB/InsectWander, one step per Tick call, by walking
 * private node methods from Tick0 downward. Each node stores its progress in its own init, rst and
 * idx fields, so a node that returned Running resumes at the same child on the next tick, and each
 * ResetN clears a node and its subtree. Leaf and decorator nodes call sender.TickAgent or
 * sender.ResetAgent with an id and parameters. This class's versions of those methods try a
 * registered forward delegate first, then the typed methods of BABehaviourLibrary_BehaviourImpl,
 * then the agent's own Tick or Reset. A Reset requested during Tick is deferred until the tick
 * ends.
 */
using System;
using Behave.Runtime;
/// <summary>
/// Represents a tree, which is compiled from a Behaviour tree file. 
/// The tree defines an Agent's behaviour.
/// This version is generated with the following Awareness types:
/// Unity Runtime.
/// </summary>
public class BTBehaviourLibraryT27 : Tree
{

    /// <summary>
    /// Node number (0 to 18) most recently entered, written by SetActiveComponent as each node
    /// method starts; -1 until the first node runs.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action or decorator id currently being dispatched by TickAgent or ResetAgent; set back to -1
    /// once dispatch finishes, so it is only meaningful during a forward or agent call.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Enum types of all Actions defined in this Tree
    /// </summary>
    public override Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
    /// <summary>
    /// Float parameter of the leaf being dispatched, for example 0.3f for the short Wait nodes;
    /// TickAgent sets it back to 0f afterwards.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// String parameter of the leaf being dispatched, such as the animation name passed to
    /// StartAnimation; TickAgent sets it back to String.Empty afterwards.
    /// </summary>
    private string activeStringParameter = String.Empty;
    /// <summary>
    /// Reset sets this back to Unknown; the ActiveContext setter casts any int into the enum
    /// without checking its range.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// Non-null only while Tick or Reset is running; both methods clear it before they return.
    /// </summary>
    private IAgent activeAgent;
    /// <summary>
    /// Caller data for the current Tick or Reset, cleared to null afterwards just like activeAgent.
    /// </summary>
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Written through the LastTickedAction setter, which also copies the value into lastTicked.
    /// </summary>
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    /// <summary>
    /// Written through the LastTickedDecorator setter, which also copies the value into lastTicked.
    /// </summary>
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Set from Resources.Time at the start of every Tick, before any node is evaluated.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds whichever of the last action or last decorator was assigned more recently, as an int;
    /// Reset does not clear it.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only between the start and the end of Tick. Reset checks it to decide whether it must
    /// defer itself.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Checks if the tree is currently being ticked.
    /// </summary>
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Set by a Reset call that arrives while a tick is active; Tick checks it after evaluation and
    /// performs the reset then.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Last init flag passed into TickAgent, exposed as TickInit so a forward can tell a first call
    /// from a continuation.
    /// </summary>
    private bool init;
    /// <summary>
    /// The active (selected) context Id.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
    /// <summary>
    /// The update frequency of the tree (updates per second).
    /// </summary>
    public override float Frequency { get { return 3f; } }
    /// <summary>
    /// The Id of the active (selected) node.
    /// </summary>
    public override int ActiveID { get { return activeID; } }
    /// <summary>
    /// The action perameter of the active (selected) node.
    /// </summary>
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    /// <summary>
    /// The data parameter of the active (selected) node.
    /// </summary>
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    /// <summary>
    /// The agent parameter of the active (selected) node.
    /// </summary>
    public override IAgent ActiveAgent { get { return activeAgent; } }
    /// <summary>
    /// Custom data defined by the tree tick function.
    /// </summary>
    public override object ActiveData { get { return activeData; } }
    /// <summary>
    /// The last node that was evaluated.
    /// </summary>
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// The last action that was evaluated.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
    /// <summary>
    /// The last decorator that was evaluated.
    /// </summary>
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    /// <summary>
    /// Timestamp for the last time the tree was starting to get evaluated.
    /// </summary>
    public override float LastTickTime { get { return lastTickTime; } }
    /// <summary>
    /// The name returned when the tree is converted to string.
    /// </summary>
    public override string Name { get { return "MOB/InsectWander"; } }
    /// <summary>
    /// The name returned when the tree is converted to string.
    /// </summary>
    public override string ToString() { return Name; }
    /// <summary>
    /// The Id of the active (selected) node.
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }
    /// <summary>
	/// The init state of the tree.
	/// </summary>
	public override bool TickInit { get { return init; } }
    /// <summary>
    /// The active reference tree.
    /// </summary>
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    /// <summary>
    /// The size of this Tree's structural data in bytes.
    /// </summary>
    public override int DataSize { get {return 107;} }
    /// <summary>
    /// Whether debug symbols for this Tree are available.
    /// </summary>
    public override bool DebugAvailable { get {return false;} }
    /// <summary>
    /// The raw bytedata which defines the entire Tree as a dataset.
    /// </summary>
    public override byte[] AssetData { get {return null; } }
    /// <summary>
    /// Whether the Gizmo for this Tree is plugged in. This is always true, since all Libraries only have structural data.
    /// </summary>
    public override bool Plugged { get{ return true; } set{} }
    /// <summary>
    /// Initializes a new instance of the tree.
    /// </summary>
    internal BTBehaviourLibraryT27()
    {
        // Every constructor runs Core.Init first, before any other setup.
        Core.Init();
    }
    /// <summary>
    /// Initializes a new instance of the tree.
    /// </summary>
    internal BTBehaviourLibraryT27(IAgent agent, bool reflectAgent)
    {
        // Init(agent) runs before the forward reflection, so the base setup is done before
        // delegates are bound from the agent.
        Core.Init();
        Init(agent);
        if (reflectAgent) {
            // Binds forwards by name from the agent's methods; see ReflectForwards for the name
            // suffixes used.
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Plain IAgent callers get reflection. C# picks the more specific overload below whenever the
    /// argument's static type is BABehaviourLibrary_BehaviourImpl.
    /// </summary>
    internal BTBehaviourLibraryT27(IAgent agent)
        : this(agent, true) { }

    /// <summary>
    /// Reflection is skipped here: with no forwards set, TickAgent and ResetAgent call the typed
    /// methods directly whenever the sender's active agent is a BABehaviourLibrary_BehaviourImpl.
    /// </summary>
    internal BTBehaviourLibraryT27(BABehaviourLibrary_BehaviourImpl agent)
        : this(agent, false) { }

    /// <summary>
    /// The switch has only a default branch, so activeReferenceTree is cleared for every node. No
    /// node in this tree sets a reference tree.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch(id) {
            default:
        activeReferenceTree = null;
            break;
        }
    }
    /// <summary>
    /// Ticks the tree. Every tick defines an evaluation step of the tree.
    /// This function also causes Actions to be updated!
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        // Order matters: the flag and agent fields are set before evaluation because Reset and the
        // forwards read them while Tick0 runs.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // The timestamp is taken once per tick, so every node in this evaluation sees the same
        // LastTickTime.
        lastTickTime = Resources.Time;
        // Evaluation always starts at the root, but each node resumes from its stored idx and init
        // state. The whole tree therefore advances by one step rather than restarting.
        BehaveResult result = Tick0(sender);
        // Agent and data are cleared before the deferred reset check, so tickActive is false by
        // the time Reset is called below.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset that arrived during Tick0 only set resetRequest. It runs here with the same
        // agent, sender and data, and the result computed before the reset is still returned.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Resets the tree, resulting in a cancellation of the current evaluation.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Resetting in the middle of an evaluation would clear node state the running nodes still
        // use, so the request is recorded and Tick replays it afterwards.
        if(tickActive)
        {
            resetRequest = true;
            return;
        }
        // The flag is cleared before Reset0 runs, so a request that caused this reset is not
        // repeated on the next tick.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 cascades down the tree, but only nodes whose rst flag shows they ran since their
        // last reset call ResetAgent.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Last ticked action, decorator and context are cleared only after the node resets. The
        // ResetAgent calls made by those resets do not write them.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }
    /// <summary>
    /// Forward delegates, three per id: init, tick and reset. They are filled by the SetXForward
    /// methods or reflection and cleared by ResetForwards. A null field makes TickAgent or
    /// ResetAgent fall back to the agent.
    /// </summary>
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFWalkRandomDir;
    TickForward ATFWalkRandomDir;
    ResetForward ARFWalkRandomDir;
    /// <summary>
    /// The three delegates for the Duration decorator, used the same way as the action delegates
    /// above.
    /// </summary>
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    /// <summary>
    /// Ticks an individual agent using the congiguration defined in the tree.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter){
        // The Success default is overwritten by every case and by the default branch, so it is
        // never returned as is.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Each case follows the same pattern. On an init call it runs the init forward, or the
        // typed Init method when the agent is a BABehaviourLibrary_BehaviourImpl. A Failure there
        // skips the tick and returns Failure; any other result falls through and ticks in the same
        // call.
        switch(id) {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                if (init){
                    // A non-null init forward replaces the typed Init method entirely; it is not
                    // run in addition to it.
                    if (AIFStop != null) {
                        if(AIFStop.Invoke(sender) == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                        // This break leaves the whole switch rather than just the if, so the tick
                        // step is skipped and Failure is returned after the parameters are
                        // cleared.
                        break;
                        }
                    }
                else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                // The tick step tries three sources in order: the tick forward, then the typed
                // Tick method, then the agent's generic Tick. Exactly one of them produces the
                // result.
                if (ATFStop != null){
                    result = ATFStop.Invoke(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl){
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                }
                else{
                    // Last fallback: an agent of any other type gets its generic Tick, with no
                    // per-action distinction.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Same init-then-tick pattern for Wait, using the Wait forwards and InitWaitAction and
            // TickWaitAction.
            case (int)BLBehaviourLibrary.ActionType.Wait:
                if (init){
                    if (AIFWait != null) {
                        if(AIFWait.Invoke(sender) == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                        break;
                        }
                    }
                else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFWait != null){
                    result = ATFWait.Invoke(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl){
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                }
                else{
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Same pattern for StartAnimation. The animation name reaches the agent only through
            // ActiveStringParameter.
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                if (init){
                    if (AIFStartAnimation != null) {
                        if(AIFStartAnimation.Invoke(sender) == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                        break;
                        }
                    }
                else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFStartAnimation != null){
                    result = ATFStartAnimation.Invoke(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl){
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                }
                else{
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Same pattern for WalkRandomDir.
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                if (init){
                    if (AIFWalkRandomDir != null) {
                        if(AIFWalkRandomDir.Invoke(sender) == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                        break;
                        }
                    }
                else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFWalkRandomDir != null){
                    result = ATFWalkRandomDir.Invoke(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl){
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
                }
                else{
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Decorator ids share this switch with action ids. C# rejects duplicate case labels,
            // so DecoratorType.Duration cannot equal any ActionType value used above.
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                if (init){
                    if (DIFDuration != null) {
                        if(DIFDuration.Invoke(sender) == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                        break;
                        }
                    }
                else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFDuration != null){
                    result = DTFDuration.Invoke(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl){
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
                }
                else{
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            default:
                // An id matching none of the five cases is logged and fails without touching the
                // agent.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // The per-call fields are cleared so a later reader does not see the parameters of a
        // finished dispatch.
        activeID = -1;
        activeStringParameter = String.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    /// <summary>
    /// Resets an individual agent using the congiguration defined in the tree.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        // Unlike TickAgent, ResetAgent has no default branch. An unknown id is not logged and
        // still reaches the generic Reset below.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id) {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                // A registered reset forward replaces the rest of the method. It returns right
                // after, so sender.ActiveAgent.Reset is not called and only activeID is cleared.
                if (ARFStop != null){
                    ARFStop.Invoke(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl){
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.Wait:
                // Same forward-or-typed reset pattern for Wait.
                if (ARFWait != null){
                    ARFWait.Invoke(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl){
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                // Same pattern for StartAnimation.
                if (ARFStartAnimation != null){
                    ARFStartAnimation.Invoke(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl){
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                // Same pattern for WalkRandomDir.
                if (ARFWalkRandomDir != null){
                    ARFWalkRandomDir.Invoke(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl){
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                // Same pattern for the Duration decorator.
                if (DRFDuration != null){
                    DRFDuration.Invoke(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl){
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
                }
                break;
        }
        // Reached when no forward handled the id, so the generic Reset runs even after a typed
        // reset method has run.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = String.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Sets the forward delegate for an individual agent using the congiguration defined in the tree.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Only the five ids of this tree are accepted; any other id returns false and changes
        // nothing. Passing null for a known id clears that init forward.
        switch (id) {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                AIFStop = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.Wait:
                AIFWait = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                AIFWalkRandomDir = init;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                DIFDuration = init;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Sets the tick delegate for an individual agent using the congiguration defined in the tree.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Same id rules as SetInitForward, applied to the tick delegates.
        switch (id) {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                ATFStop = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.Wait:
                ATFWait = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                ATFWalkRandomDir = tick;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                DTFDuration = tick;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Sets the reset delegate for an individual agent using the congiguration defined in the tree.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Same id rules, applied to the reset delegates that ResetAgent checks before falling
        // back.
        switch (id) {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                ARFStop = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.Wait:
                ARFWait = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                ARFWalkRandomDir = reset;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                DRFDuration = reset;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Reflects on the specified target, bindin any matching tick and reset methods to their associated agent forwards.
	/// An agent forward is defined by wrapping the Tick() and Reset() commands inside a function which is also called 'TickForward'
	/// and/or 'ResetForward' for example:
	///
	///     bool MyTickForward()
    ///     {
    ///         return this.Tick();
    ///     }
    ///
	/// This can be very useful for mutli agent purposes, but also to keep the forward table persist between instances.
    /// </summary>
    public override void ReflectForwards(Object target){
        // A null target binds nothing. The suffixes match the typed method names used as
        // fallbacks, such as InitStopAction, TickStopAction and ResetStopAction.
        if (target != null) {
            ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction");
            ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction");
            ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction");
            ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WalkRandomDir, "WalkRandomDirAction");
            ReflectForwards(target, (int)BLBehaviourLibrary.DecoratorType.Duration, "DurationDecorator");
        }
    }
    /// <summary>
    /// Clears the forward delegates which are associated with the passed object.
    /// </summary>
    public override void ResetForwards(Object target){
        // Each of the fifteen forward fields is passed by reference so the helper can replace the
        // stored delegate for the given target.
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
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
    }
    /// <summary>
    /// Per-node state, numbered like the NodeN methods. initN stays true until the node returns
    /// Running, rstN marks a node entered since its last reset, and idxN holds a priority's chosen
    /// child or a sequence's position. Sequence nodes 2, 5, 8, 11 and 14 have no init field.
    /// </summary>
    private bool init0 = true;
    private bool rst0 = false;
    private int idx0 = 0;
    private bool init1 = true;
    private bool rst1 = false;
    private int idx1 = 0;
    private bool rst2 = false;
    private int idx2 = 0;
    private bool init3 = true;
    private bool rst3 = false;
    private bool init4 = true;
    private bool rst4 = false;
    private bool rst5 = false;
    private int idx5 = 0;
    private bool init6 = true;
    private bool rst6 = false;
    private bool init7 = true;
    private bool rst7 = false;
    private bool rst8 = false;
    private int idx8 = 0;
    private bool init9 = true;
    private bool rst9 = false;
    private bool init10 = true;
    private bool rst10 = false;
    private bool rst11 = false;
    private int idx11 = 0;
    private bool init12 = true;
    private bool rst12 = false;
    private bool init13 = true;
    private bool rst13 = false;
    private bool rst14 = false;
    private int idx14 = 0;
    private bool init15 = true;
    private bool rst15 = false;
    private bool init16 = true;
    private bool rst16 = false;
    private bool init17 = true;
    private bool rst17 = false;
    private bool init18 = true;
    private bool rst18 = false;
    /// <summary>
    /// Root priority node: it picks between the four-way priority node 1 and the walking sequence
    /// 14, and keeps that choice while the chosen child is Running.
    /// </summary>
    private BehaveResult Tick0(Tree sender){
/*PRIORITY*/
        rst0 = true;
        SetActiveComponent(0);
        // Selection happens only while init0 is true. Once a child returns Running, init0 is false
        // and later ticks go straight to the stored idx0 without asking the agent again.
        if (init0) {
            // The agent's returned output is cast to PriorityType. Output1 selects node 1, Output2
            // selects node 14, and Unknown or any other value fails at once without ticking a
            // child.
            switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0,1,0,2)) {
                case BLBehaviourLibrary.PriorityType.PriorityOutput1:
                    idx0 = 1;
                    break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput2:
                    idx0 = 14;
                    break;
                case BLBehaviourLibrary.PriorityType.Unknown:
                    return BehaveResult.Failure;
                default:
                    return BehaveResult.Failure;
            }
        }
        // Failure is the result when idx0 matches neither child number, which the init branch
        // prevents on a first call.
        BehaveResult result0 = BehaveResult.Failure;
        switch (idx0) {
            case 1:
                result0 = Tick1(sender);
                break;
            case 14:
                result0 = Tick14(sender);
                break;
        }
        // Success and Failure both reset this subtree, so the next tick selects again. Running
        // leaves idx0 in place so the same child continues.
        switch (result0)
        {
            case BehaveResult.Success:
                Reset0(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                init0 = false;
                return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }
    private void Reset0(Tree sender){
        // rst0 is false when the node has not run since its last reset. Returning early keeps
        // resets of untouched subtrees from calling ResetAgent.
        if (!rst0)
        {
            return;
        }
        init0 = true;
        idx0 = 0;
        // Both children are reset even though only one ran; each child's own rst guard makes the
        // other call do nothing.
        Reset1(sender);
        Reset14(sender);
        rst0 = false;
    }
    /// <summary>
    /// Priority node with four sequence children, 2, 5, 8 and 11, using the same
    /// select-once-then-resume scheme as the root.
    /// </summary>
    private BehaveResult Tick1(Tree sender){
/*PRIORITY*/
        rst1 = true;
        SetActiveComponent(1);
        if (init1) {
            // The returned output maps to a child: Output1 to node 2, Output2 to node 5, Output3
            // to node 8 and Output4 to node 11. Unknown or any other value fails.
            switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0,1,2,3,0,1,2,3)) {
                case BLBehaviourLibrary.PriorityType.PriorityOutput1:
                    idx1 = 2;
                    break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput2:
                    idx1 = 5;
                    break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput3:
                    idx1 = 8;
                    break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput4:
                    idx1 = 11;
                    break;
                case BLBehaviourLibrary.PriorityType.Unknown:
                    return BehaveResult.Failure;
                default:
                    return BehaveResult.Failure;
            }
        }
        BehaveResult result1 = BehaveResult.Failure;
        switch (idx1) {
            case 2:
                result1 = Tick2(sender);
                break;
            case 5:
                result1 = Tick5(sender);
                break;
            case 8:
                result1 = Tick8(sender);
                break;
            case 11:
                result1 = Tick11(sender);
                break;
        }
        // Success and Failure reset this node and its chosen sequence. Running keeps idx1 so the
        // same sequence resumes next tick.
        switch (result1)
        {
            case BehaveResult.Success:
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                init1 = false;
                return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }
    private void Reset1(Tree sender){
        if (!rst1)
        {
            return;
        }
        // Resetting also sets init1 back to true, so the next tick asks the agent to select again.
        init1 = true;
        idx1 = 0;
        Reset2(sender);
        Reset5(sender);
        Reset8(sender);
        Reset11(sender);
        rst1 = false;
    }
    /// <summary>
    /// Two-step sequence: the StartAnimation node 3, then the Wait node 4. idx2 is the position of
    /// the child being run.
    /// </summary>
    private BehaveResult Tick2(Tree sender){
/*SEQUENCE*/
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result2 = BehaveResult.Failure;
        switch (idx2)
        {
            case 0:
                result2 = Tick3(sender);
                break;
            case 1:
                result2 = Tick4(sender);
                break;
            // A position past the last child counts as a finished sequence: it resets and reports
            // Success.
            default:
                Reset2(sender);
                return BehaveResult.Success;
        }
        switch (result2)
        {
            case BehaveResult.Success:
                // The position advances only on Success; reaching 2 means both children are done.
                idx2++;
                if (idx2 >= 2)
                {
                    Reset2(sender);
                    return BehaveResult.Success;
                }
                else
                {
                    // After the first child succeeds, the method recurses so the second child
                    // starts in the same tick. Example: StartAnimation succeeds, idx2 becomes 1,
                    // 1-1 == 0, so Tick2 runs again and the Wait node begins at once.
                    if (idx2-1 == 0)
                        return Tick2(sender);
                    else return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                // Any child failure fails the whole sequence and resets it, so the next run starts
                // from position 0.
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                // Running keeps idx2 unchanged so the same child is ticked again next time.
                return BehaveResult.Running;
        }
    }
    private void Reset2(Tree sender){
        if(!rst2)
        {
            return;
        }
        // Position 0 and both child resets make the next entry start from the animation node.
        idx2 = 0;
        Reset3(sender);
        Reset4(sender);
        rst2 = false;
    }
    /// <summary>
    /// Action leaf: the StartAnimation action with string parameter "Swipe_Both", dispatched
    /// through the sender tree's TickAgent.
    /// </summary>
    private BehaveResult Tick3(Tree sender){
/*ACTION*/
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result3 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init3, sender, "Swipe_Both", 0f);
        // LastTickedAction is written on the sender after the call, so during the agent call it
        // still holds the previous action.
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        // init3 becomes false only when the action returns Running, so the next tick continues it
        // without an init call. A finished action is reset, which sets init3 back to true anyway.
        init3 = !(result3 == BehaveResult.Running);
        if (result3 == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        else if (result3 == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// The guard keeps ResetAgent from being called for an action that has not run since its last
    /// reset.
    /// </summary>
    private void Reset3(Tree sender){
        if (!rst3)
        {
            return;
        }
        init3 = true;
        // ResetAgent gets the same id and parameters as the tick call, so forwards and agents see
        // matching values.
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "Swipe_Both", 0f);
        rst3 = false;
    }
    /// <summary>
    /// Action leaf: the Wait action with float parameter 0.3f. Its init flag follows the same
    /// Running rule as node 3.
    /// </summary>
    private BehaveResult Tick4(Tree sender){
/*ACTION*/
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result4 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init4, sender, String.Empty, 0.3f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
        init4 = !(result4 == BehaveResult.Running);
        if (result4 == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        else if (result4 == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset4(Tree sender){
        if (!rst4)
        {
            return;
        }
        // init4 is restored before ResetAgent, so the next tick of this node starts with an init
        // call.
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, String.Empty, 0.3f);
        rst4 = false;
    }
    /// <summary>
    /// Same two-step sequence as node 2, with the "Swipe_Left" animation node 6 and a 0.3f Wait
    /// node 7.
    /// </summary>
    private BehaveResult Tick5(Tree sender){
/*SEQUENCE*/
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result5 = BehaveResult.Failure;
        switch (idx5)
        {
            case 0:
                result5 = Tick6(sender);
                break;
            case 1:
                result5 = Tick7(sender);
                break;
            default:
                Reset5(sender);
                return BehaveResult.Success;
        }
        switch (result5)
        {
            case BehaveResult.Success:
                idx5++;
                if (idx5 >= 2)
                {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
                else
                {
                    // Same immediate recursion as node 2: after the animation succeeds, the Wait
                    // starts in the same tick.
                    if (idx5-1 == 0)
                        return Tick5(sender);
                    else return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Clears the position and both leaves, as Reset2 does for its own children.
    /// </summary>
    private void Reset5(Tree sender){
        if(!rst5)
        {
            return;
        }
        idx5 = 0;
        Reset6(sender);
        Reset7(sender);
        rst5 = false;
    }
    /// <summary>
    /// Action leaf: StartAnimation with "Swipe_Left".
    /// </summary>
    private BehaveResult Tick6(Tree sender){
/*ACTION*/
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result6 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init6, sender, "Swipe_Left", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        init6 = !(result6 == BehaveResult.Running);
        if (result6 == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        else if (result6 == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset6(Tree sender){
        if (!rst6)
        {
            return;
        }
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "Swipe_Left", 0f);
        rst6 = false;
    }
    /// <summary>
    /// Action leaf: Wait with 0.3f, second step of sequence 5.
    /// </summary>
    private BehaveResult Tick7(Tree sender){
/*ACTION*/
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result7 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init7, sender, String.Empty, 0.3f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
        init7 = !(result7 == BehaveResult.Running);
        if (result7 == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        else if (result7 == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset7(Tree sender){
        if (!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, String.Empty, 0.3f);
        rst7 = false;
    }
    /// <summary>
    /// Same two-step sequence as node 2, with the "Swipe_Right" animation node 9 and a 0.3f Wait
    /// node 10.
    /// </summary>
    private BehaveResult Tick8(Tree sender){
/*SEQUENCE*/
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result8 = BehaveResult.Failure;
        switch (idx8)
        {
            case 0:
                result8 = Tick9(sender);
                break;
            case 1:
                result8 = Tick10(sender);
                break;
            default:
                Reset8(sender);
                return BehaveResult.Success;
        }
        switch (result8)
        {
            case BehaveResult.Success:
                idx8++;
                if (idx8 >= 2)
                {
                    Reset8(sender);
                    return BehaveResult.Success;
                }
                else
                {
                    // Same immediate recursion into the second child after the first one succeeds.
                    if (idx8-1 == 0)
                        return Tick8(sender);
                    else return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    private void Reset8(Tree sender){
        if(!rst8)
        {
            return;
        }
        idx8 = 0;
        Reset9(sender);
        Reset10(sender);
        rst8 = false;
    }
    /// <summary>
    /// Action leaf: StartAnimation with "Swipe_Right".
    /// </summary>
    private BehaveResult Tick9(Tree sender){
/*ACTION*/
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result9 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init9, sender, "Swipe_Right", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        init9 = !(result9 == BehaveResult.Running);
        if (result9 == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        else if (result9 == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset9(Tree sender){
        if (!rst9)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "Swipe_Right", 0f);
        rst9 = false;
    }
    /// <summary>
    /// Action leaf: Wait with 0.3f, second step of sequence 8.
    /// </summary>
    private BehaveResult Tick10(Tree sender){
/*ACTION*/
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result10 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init10, sender, String.Empty, 0.3f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
        init10 = !(result10 == BehaveResult.Running);
        if (result10 == BehaveResult.Success)
        {
            Reset10(sender);
            return BehaveResult.Success;
        }
        else if (result10 == BehaveResult.Failure)
        {
            Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset10(Tree sender){
        if (!rst10)
        {
            return;
        }
        init10 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, String.Empty, 0.3f);
        rst10 = false;
    }
    /// <summary>
    /// Two-step sequence of the "Idle" animation node 12 and a 1f Wait node 13. Unlike nodes 2, 5
    /// and 8, it does not recurse after a success.
    /// </summary>
    private BehaveResult Tick11(Tree sender){
/*SEQUENCE*/
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result11 = BehaveResult.Failure;
        switch (idx11)
        {
            case 0:
                result11 = Tick12(sender);
                break;
            case 1:
                result11 = Tick13(sender);
                break;
            default:
                Reset11(sender);
                return BehaveResult.Success;
        }
        switch (result11)
        {
            // After the first child succeeds, the break below returns Running, so the Wait starts
            // only on the next tick. Example: Idle succeeds on tick n, idx11 becomes 1 and Running
            // is returned; tick n+1 runs Wait.
            case BehaveResult.Success:
                idx11++;
                if (idx11 >= 2)
                {
                    Reset11(sender);
                    return BehaveResult.Success;
                }
                break;
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure;
        }
        // Reached for Running, and after a success that did not finish the sequence; idx11 keeps
        // the position for the next tick.
        return BehaveResult.Running;
    }
    private void Reset11(Tree sender){
        if(!rst11)
        {
            return;
        }
        idx11 = 0;
        Reset12(sender);
        Reset13(sender);
        rst11 = false;
    }
    /// <summary>
    /// Action leaf: StartAnimation with "Idle".
    /// </summary>
    private BehaveResult Tick12(Tree sender){
/*ACTION*/
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result12 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init12, sender, "Idle", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        init12 = !(result12 == BehaveResult.Running);
        if (result12 == BehaveResult.Success)
        {
            Reset12(sender);
            return BehaveResult.Success;
        }
        else if (result12 == BehaveResult.Failure)
        {
            Reset12(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset12(Tree sender){
        if (!rst12)
        {
            return;
        }
        init12 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "Idle", 0f);
        rst12 = false;
    }
    /// <summary>
    /// Action leaf: Wait with float parameter 1f, longer than the 0.3f waits in the swipe
    /// sequences.
    /// </summary>
    private BehaveResult Tick13(Tree sender){
/*ACTION*/
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result13 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init13, sender, String.Empty, 1f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
        init13 = !(result13 == BehaveResult.Running);
        if (result13 == BehaveResult.Success)
        {
            Reset13(sender);
            return BehaveResult.Success;
        }
        else if (result13 == BehaveResult.Failure)
        {
            Reset13(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset13(Tree sender){
        if (!rst13)
        {
            return;
        }
        init13 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, String.Empty, 1f);
        rst13 = false;
    }
    /// <summary>
    /// Three-step sequence: the "Slow_Walk" animation node 15, the Duration decorator node 16
    /// (whose child is node 17) and the Stop node 18.
    /// </summary>
    private BehaveResult Tick14(Tree sender){
/*SEQUENCE*/
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result14 = BehaveResult.Failure;
        switch (idx14)
        {
            case 0:
                result14 = Tick15(sender);
                break;
            case 1:
                result14 = Tick16(sender);
                break;
            case 2:
                result14 = Tick18(sender);
                break;
            default:
                Reset14(sender);
                return BehaveResult.Success;
        }
        switch (result14)
        {
            // Each success advances one position and returns Running, so every step begins on a
            // new tick. Example: Slow_Walk succeeds, idx14 is 1; next tick Duration runs; when it
            // succeeds idx14 is 2; then Stop runs, and at 3 the sequence resets and succeeds.
            case BehaveResult.Success:
                idx14++;
                if (idx14 >= 3)
                {
                    Reset14(sender);
                    return BehaveResult.Success;
                }
                break;
            // A failing step resets the whole sequence, so walking restarts from the Slow_Walk
            // animation.
            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset14(Tree sender){
        if(!rst14)
        {
            return;
        }
        // Resets node 16, which in turn resets node 17; node 17 needs no direct call here.
        idx14 = 0;
        Reset15(sender);
        Reset16(sender);
        Reset18(sender);
        rst14 = false;
    }
    /// <summary>
    /// Action leaf: StartAnimation with "Slow_Walk".
    /// </summary>
    private BehaveResult Tick15(Tree sender){
/*ACTION*/
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result15 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init15, sender, "Slow_Walk", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        init15 = !(result15 == BehaveResult.Running);
        if (result15 == BehaveResult.Success)
        {
            Reset15(sender);
            return BehaveResult.Success;
        }
        else if (result15 == BehaveResult.Failure)
        {
            Reset15(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset15(Tree sender){
        if (!rst15)
        {
            return;
        }
        init15 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "Slow_Walk", 0f);
        rst15 = false;
    }
    /// <summary>
    /// Decorator node: the agent's Duration result with float parameter 1.5f decides how the child
    /// WalkRandomDir node 17 is handled each tick.
    /// </summary>
    private BehaveResult Tick16(Tree sender){
/*DURATION*/
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult result16 = sender.TickAgent((int)BLBehaviourLibrary.DecoratorType.Duration, init16, sender, String.Empty, 1.5f);
        sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.Duration;
        switch (result16)
        {
            // Decorator Success: the child is ticked once. A finished child resets the decorator
            // and passes its result up; a Running child keeps the decorator Running with init16
            // false.
            case BehaveResult.Success:
                switch (Tick17(sender))
                {
                    case BehaveResult.Success:
                        Reset16(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset16(sender);
                        return BehaveResult.Failure;
                }
                init16 = false;
                return BehaveResult.Running;
            // Decorator Failure resets the node but reports Success, so sequence 14 moves on to
            // the Stop step.
            case BehaveResult.Failure:
                Reset16(sender);
                return BehaveResult.Success;
            // Decorator still Running: the child is ticked, and if it finished only the child is
            // reset, so it starts again next tick while the decorator keeps running. Example:
            // WalkRandomDir succeeds while Duration runs, so it restarts on the next tick.
            default:
                switch (Tick17(sender))
                {
                    case BehaveResult.Success:
                        Reset17(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset17(sender);
                        break;
                }
                // init16 is false after any Running outcome, so the Duration init only runs on the
                // first tick after a reset.
                init16 = false;
                return BehaveResult.Running;
        }
    }
    private void Reset16(Tree sender){
        if (!rst16)
        {
            return;
        }
        // The decorator is reset through ResetAgent before its child, then Reset17 clears the
        // child's state.
        init16 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.DecoratorType.Duration, sender, String.Empty, 1.5f);
        Reset17(sender);
        rst16 = false;
    }
    /// <summary>
    /// Action leaf under the decorator: WalkRandomDir with float parameter 1f.
    /// </summary>
    private BehaveResult Tick17(Tree sender){
/*ACTION*/
        rst17 = true;
        SetActiveComponent(17);
        BehaveResult result17 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.WalkRandomDir, init17, sender, String.Empty, 1f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.WalkRandomDir;
        // Same Running rule as the other leaves. When the decorator resets this node after a
        // finish, init17 is already true.
        init17 = !(result17 == BehaveResult.Running);
        if (result17 == BehaveResult.Success)
        {
            Reset17(sender);
            return BehaveResult.Success;
        }
        else if (result17 == BehaveResult.Failure)
        {
            Reset17(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset17(Tree sender){
        if (!rst17)
        {
            return;
        }
        init17 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.WalkRandomDir, sender, String.Empty, 1f);
        rst17 = false;
    }
    /// <summary>
    /// Action leaf: Stop with no string parameter and 0f, last step of the walking sequence.
    /// </summary>
    private BehaveResult Tick18(Tree sender){
/*ACTION*/
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result18 = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Stop, init18, sender, String.Empty, 0f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
        init18 = !(result18 == BehaveResult.Running);
        if (result18 == BehaveResult.Success)
        {
            Reset18(sender);
            return BehaveResult.Success;
        }
        else if (result18 == BehaveResult.Failure)
        {
            Reset18(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset18(Tree sender){
        if (!rst18)
        {
            return;
        }
        // Restores init18 and resets the Stop action through the sender, like the other leaf
        // resets.
        init18 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Stop, sender, String.Empty, 0f);
        rst18 = false;
    }
}

/// <summary>
/// Runs a fixed behaviour tree named "FLYING/DragonSpecialAction": a root sequence of Stop,
/// StartAnimation("Run"), a Duration decorator over EvadeTarget, and an IfRandom decorator over a
/// sequence of Jump then Fly. Tick enters Tick0, and each private TickN/ResetN pair handles one
/// node. Leaf and decorator nodes call sender.TickAgent/ResetAgent with an integer id.
/// TickAgent/ResetAgent route that id to an agent-supplied forward delegate or fall back to
/// sender.ActiveAgent. Progress between frames is kept in the idx, init and rst fields, so a
/// Running node is resumed rather than restarted on the next Tick.
/// </summary>
public class BTBehaviourLibraryDragonLordT6 : Behave.Runtime.Tree
{
private float activeFloatParameter;
private Behave.Runtime.IAgent activeAgent;
private object activeData;
private Behave.Runtime.Tree activeReferenceTree;
private float lastTickTime;
private int lastTicked;
/// <summary>
/// tickActive is true only while Tick is inside Tick0; Reset checks it and, if set, only raises
/// resetRequest, which Tick honours once the pass has unwound, so node state is never cleared
/// mid-traversal.
/// </summary>
private bool tickActive;
private bool resetRequest;
private bool init;
/// <summary>
/// -1 means no node is being ticked; SetActiveComponent stores the index 0..8 of the TickN method
/// currently running.
/// </summary>
private int activeComponent = -1;
/// <summary>
/// Holds the id passed to TickAgent/ResetAgent only for the duration of that call, and is -1
/// otherwise.
/// </summary>
private int activeID = -1;
private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    /// <summary>
    /// Each id has three optional delegates: AIF/DIF runs on the first tick of a node (init),
    /// ATF/DTF runs on every tick, and ARF/DRF runs on reset. A null delegate makes
    /// TickAgent/ResetAgent fall back to sender.ActiveAgent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFJump;
    private Behave.Runtime.TickForward ATFJump;
    private Behave.Runtime.ResetForward ARFJump;
    private Behave.Runtime.TickForward AIFFly;
    private Behave.Runtime.TickForward ATFFly;
    private Behave.Runtime.ResetForward ARFFly;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFIfRandom;
    private Behave.Runtime.TickForward DTFIfRandom;
    private Behave.Runtime.ResetForward DRFIfRandom;
    /// <summary>
    /// initN is true when node N has not yet been ticked since it last finished or reset; it is
    /// passed as the init argument so the init forward runs once per activation.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    /// <summary>
    /// Index of the next child of the root sequence to tick (0..3); it persists across frames so a
    /// Running child is resumed.
    /// </summary>
    private int idx0;
    /// <summary>
    /// rstN is set when node N is ticked and cleared by ResetN, so resets skip nodes that never
    /// started and never send ResetAgent for them.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool init3 = true;
    private bool init4 = true;
    private bool rst4;
    private bool init5 = true;
    /// <summary>
    /// Index of the next child of the Jump/Fly sequence (0..1), with the same persistence rule as
    /// idx0.
    /// </summary>
    private int idx6;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool init7 = true;
    private bool init8 = true;
    private bool rst8;
    /// <summary>
    /// The init flags are set again here so that a fresh tree always passes init=true to every node
    /// on its first tick.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT6(Behave.Runtime.IAgent agent, bool reflectAgent)
{
    activeComponent = -1;
    activeID = -1;
    activeStringParameter = string.Empty;
    activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
init1 = true;
init2 = true;
init3 = true;
init4 = true;
init5 = true;
init7 = true;
init8 = true;
    // Core.Init runs before base.Init binds the agent; ReflectForwards then binds forwards on the
    // agent itself when reflectAgent is true.
    Behave.Runtime.Core.Init();
    base.Init(agent);
    if (reflectAgent)
{
ReflectForwards(agent);
}
}

internal BTBehaviourLibraryDragonLordT6(Behave.Runtime.IAgent agent) : this(agent, true)
{
}

/// <summary>
/// Only initialises the runtime core; no agent is bound and no forwards are reflected, so every id
/// falls back to sender.ActiveAgent until forwards are set.
/// </summary>
internal BTBehaviourLibraryDragonLordT6()
{
    Behave.Runtime.Core.Init();
}

public override System.Type LibraryActions
{
get
{
return typeof(BLBehaviourLibraryDragonLord.ActionType);
}
}

public override bool TickActive
{
get
{
return tickActive;
}
}

    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
        set
        {
            activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
        }
    }

/// <summary>
/// The tree reports a fixed tick frequency of 3 to the runtime.
/// </summary>
public override float Frequency
{
get
{
return 3f;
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

public override Behave.Runtime.IAgent ActiveAgent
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
    /// Writing an action id also overwrites lastTicked, so lastTicked holds whichever action or
    /// decorator id was assigned most recently.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Same rule as LastTickedAction: lastTicked follows the latest decorator id written here.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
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
return "FLYING/DragonSpecialAction";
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

public override Behave.Runtime.Tree ActiveReferenceTree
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
return 76;
}
}

public override bool DebugAvailable
{
get
{
return false;
}
}

    /// <summary>
    /// Clearing activeReferenceTree on every node change means a reference tree is never reported
    /// for a node other than the one that set it.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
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
/// agent and data are exposed through ActiveAgent/ActiveData only while Tick0 runs and are nulled
/// afterwards. Forwards must read them during the call.
/// </summary>
public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Behave.Runtime.Resources.Time;
    Behave.Runtime.BehaveResult result = Tick0( sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // A Reset requested by a forward during Tick0 is applied here with the same agent, sender and
    // data, after tickActive has been cleared so that Reset does not defer again.
    if (resetRequest)
{
Reset(agent, sender, data);
}
    return result;
}

/// <summary>
/// If called while a tick is in progress, Reset only flags the request and returns; otherwise it
/// resets the whole tree through Reset0.
/// </summary>
public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    if (tickActive)
{
resetRequest = true;
    return;
}
    resetRequest = false;
    activeAgent = agent;
    activeData = data;
    Reset0( sender);
    activeData = null;
    activeAgent = null;
// After the node reset, the last-ticked bookkeeping and the context are returned to Unknown.
// lastTicked itself is left unchanged because these writes bypass the property setters.
lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
}

/// <summary>
/// The id selects the forward triple. The result is Failure if the init forward fails on an init
/// tick; otherwise it comes from the tick forward, or from sender.ActiveAgent.Tick when no tick
/// forward is set.
/// </summary>
public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{
    Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
{
    case 18:
        // The init forward is consulted only when init is true. A result other than Failure falls
        // through to the tick forward in the same call, so the first tick runs both delegates.
        if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
{
result = Behave.Runtime.BehaveResult.Failure;
}
        else if (ATFStop != null)
{
result = ATFStop(sender);
}
        else
{
// With no tick forward bound, the agent's own Tick handles the node.
result = sender.ActiveAgent.Tick(sender);
}
        break;
    case 17:
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
{
result = Behave.Runtime.BehaveResult.Failure;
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
    case 9:
        if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
{
result = Behave.Runtime.BehaveResult.Failure;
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
    case 13:
        if (init && AIFJump != null && AIFJump(sender) == Behave.Runtime.BehaveResult.Failure)
{
result = Behave.Runtime.BehaveResult.Failure;
}
        else if (ATFJump != null)
{
result = ATFJump(sender);
}
        else
{
result = sender.ActiveAgent.Tick(sender);
}
        break;
    case 10:
        if (init && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure)
{
result = Behave.Runtime.BehaveResult.Failure;
}
        else if (ATFFly != null)
{
result = ATFFly(sender);
}
        else
{
result = sender.ActiveAgent.Tick(sender);
}
        break;
    case 24:
        if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
{
result = Behave.Runtime.BehaveResult.Failure;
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
    case 28:
        if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
{
result = Behave.Runtime.BehaveResult.Failure;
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
    // An id outside the seven known ones is logged and treated as Failure, which makes the calling
    // node fail and its parent sequence reset.
    default:
        Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);
        result = Behave.Runtime.BehaveResult.Failure;
        break;
}
    // The per-call parameters are cleared so that
    // ActiveID/ActiveStringParameter/ActiveFloatParameter read as -1/empty/0 between calls.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return result;
}

/// <summary>
/// Calls the reset forward for the id if one is bound and returns early. Otherwise, and for any
/// unknown id, it falls through to sender.ActiveAgent.Reset.
/// </summary>
public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
{
    case 18:
        if (ARFStop != null)
{
ARFStop(sender);
activeID = -1;
return;
}
        break;
    case 17:
        if (ARFStartAnimation != null)
{
ARFStartAnimation(sender);
activeID = -1;
return;
}
        break;
    case 9:
        if (ARFEvadeTarget != null)
{
ARFEvadeTarget(sender);
activeID = -1;
return;
}
        break;
    case 13:
        if (ARFJump != null)
{
ARFJump(sender);
activeID = -1;
return;
}
        break;
    case 10:
        if (ARFFly != null)
{
ARFFly(sender);
activeID = -1;
return;
}
        break;
    case 24:
        if (DRFDuration != null)
{
DRFDuration(sender);
activeID = -1;
return;
}
        break;
    case 28:
        if (DRFIfRandom != null)
{
DRFIfRandom(sender);
activeID = -1;
return;
}
        break;
}
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
}

/// <summary>
/// Binds or replaces the init forward for a known id and returns true; an unknown id changes
/// nothing and returns false. Passing null restores the fallback behaviour in TickAgent.
/// </summary>
public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
{
    switch (id)
{
    case 18:
        AIFStop = init;
        break;
    case 17:
        AIFStartAnimation = init;
        break;
    case 9:
        AIFEvadeTarget = init;
        break;
    case 13:
        AIFJump = init;
        break;
    case 10:
        AIFFly = init;
        break;
    case 24:
        DIFDuration = init;
        break;
    case 28:
        DIFIfRandom = init;
        break;
    default:
        return false;
}
    return true;
}

/// <summary>
/// Same contract as SetInitForward, for the per-tick delegate.
/// </summary>
public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
{
    switch (id)
{
    case 18:
        ATFStop = tick;
        break;
    case 17:
        ATFStartAnimation = tick;
        break;
    case 9:
        ATFEvadeTarget = tick;
        break;
    case 13:
        ATFJump = tick;
        break;
    case 10:
        ATFFly = tick;
        break;
    case 24:
        DTFDuration = tick;
        break;
    case 28:
        DTFIfRandom = tick;
        break;
    default:
        return false;
}
    return true;
}

/// <summary>
/// Same contract as SetInitForward, for the delegate ResetAgent calls.
/// </summary>
public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
{
    switch (id)
{
    case 18:
        ARFStop = reset;
        break;
    case 17:
        ARFStartAnimation = reset;
        break;
    case 9:
        ARFEvadeTarget = reset;
        break;
    case 13:
        ARFJump = reset;
        break;
    case 10:
        ARFFly = reset;
        break;
    case 24:
        DRFDuration = reset;
        break;
    case 28:
        DRFIfRandom = reset;
        break;
    default:
        return false;
}
    return true;
}

/// <summary>
/// A null target binds nothing. Otherwise the base class is asked to bind forwards for each of the
/// seven ids under its name string.
/// </summary>
public override void ReflectForwards(object target)
{
    if (target == null)
{
        return;
}
    base.ReflectForwards(target,18, "StopAction");
    base.ReflectForwards(target,17, "StartAnimationAction");
    base.ReflectForwards(target,9, "EvadeTargetAction");
    base.ReflectForwards(target,13, "JumpAction");
    base.ReflectForwards(target,10, "FlyAction");
    base.ReflectForwards(target,24, "DurationDecorator");
    base.ReflectForwards(target,28, "IfRandomDecorator");
}

    /// <summary>
    /// Hands each of the 21 forward fields, by reference, to Resources.ClearDelegate together with
    /// target, so the helper can overwrite the field itself.
    /// </summary>
    public override void ResetForwards(object target)
    {
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFJump, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFJump, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFJump, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFly, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFly, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFly, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfRandom, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfRandom, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfRandom, target);
    }
    /// <summary>
    /// Root sequence. The child at idx0 is ticked; Success advances idx0 and recurses to tick the
    /// next child in the same frame. Failure resets the whole sequence and fails. Running returns
    /// Running with idx0 kept. Example: Stop succeeds (idx0 becomes 1), StartAnimation returns
    /// Running, so Tick0 returns Running and resumes at StartAnimation next frame.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
{
rst0 = true;
    SetActiveComponent(0);
    Behave.Runtime.BehaveResult result;
    switch (idx0)
{
    case 0:
        result = Tick1( sender);
break;
    case 1:
        result = Tick2( sender);
break;
    case 2:
        result = Tick3( sender);
break;
    case 3:
        result = Tick5( sender);
break;
    // An index past the last child resets the sequence and reports Success.
    default:
        Reset0( sender);
return Behave.Runtime.BehaveResult.Success;
}
    switch (result)
{
    case Behave.Runtime.BehaveResult.Success:
        idx0++;
// When the fourth child succeeds, idx0 reaches 4; the sequence resets so the next Tick starts
// again at Stop.
if (idx0>=4)
{
Reset0( sender);
return Behave.Runtime.BehaveResult.Success;
}
        // idx0-1 is the child that just succeeded, always 0..2 here, so each case recurses into
        // the next child within the same call.
        switch (idx0-1)
{
    case 0:
return Tick0( sender);
    case 1:
return Tick0( sender);
    case 2:
return Tick0( sender);
}
return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure:
        Reset0( sender);
return Behave.Runtime.BehaveResult.Failure;
    default:
return Behave.Runtime.BehaveResult.Running;
}
}

/// <summary>
/// Resets idx0 and every child, but only if the root was ticked since the last reset; ResetN skips
/// children whose rst flag is clear.
/// </summary>
private void Reset0(Behave.Runtime.Tree sender)
{
if (!rst0)
{
return;
}
idx0 = 0;
    Reset1( sender);
    Reset2( sender);
    Reset3( sender);
    Reset5( sender);
rst0 = false;
}

    /// <summary>
    /// Leaf for id 18 with no parameters. Finishing (Success or Failure) resets the leaf so the
    /// next activation gets init=true; Running leaves it armed with init=false.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
{
rst1 = true;
    SetActiveComponent(1);
    Behave.Runtime.BehaveResult result = sender.TickAgent(18, init1, sender, string.Empty, 0f);
sender.LastTickedAction = 18;
// Stays true after a finished tick so a re-entered node reports init; becomes false while the
// action runs across frames.
init1 = (result != Behave.Runtime.BehaveResult.Running);
switch (result)
{
    case Behave.Runtime.BehaveResult.Success:
        Reset1( sender);
return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure:
        Reset1( sender);
return Behave.Runtime.BehaveResult.Failure;
    default:
return Behave.Runtime.BehaveResult.Running;
}
}

/// <summary>
/// Re-arms init and forwards the reset to the agent side for id 18, only if the leaf was ticked
/// since its last reset.
/// </summary>
private void Reset1(Behave.Runtime.Tree sender)
{
if (!rst1)
{
return;
}
init1 = true;
sender.ResetAgent(18, sender, string.Empty, 0f);
rst1 = false;
}

    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
{
rst2 = true;
    SetActiveComponent(2);
    // Same leaf pattern for id 17, passing "Run" as the string parameter on both tick and reset.
    Behave.Runtime.BehaveResult result = sender.TickAgent(17, init2, sender, "Run", 0f);
sender.LastTickedAction = 17;
init2 = (result != Behave.Runtime.BehaveResult.Running);
switch (result)
{
    case Behave.Runtime.BehaveResult.Success:
        Reset2( sender);
return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure:
        Reset2( sender);
return Behave.Runtime.BehaveResult.Failure;
    default:
return Behave.Runtime.BehaveResult.Running;
}
}

private void Reset2(Behave.Runtime.Tree sender)
{
if (!rst2)
{
return;
}
init2 = true;
sender.ResetAgent(17, sender, "Run", 0f);
rst2 = false;
}

    /// <summary>
    /// Decorator id 24 with float 1 over EvadeTarget. Success ticks the child and returns its
    /// finished result after resetting. Failure resets and reports Success, so the root sequence
    /// moves on. Running still ticks the child each frame and reports Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
{
rst3 = true;
    SetActiveComponent(3);
    Behave.Runtime.BehaveResult result = sender.TickAgent(24, init3, sender, string.Empty, 1f);
sender.LastTickedDecorator = 24;
    switch (result)
{
    case Behave.Runtime.BehaveResult.Success:
        Behave.Runtime.BehaveResult behaveResult4 = Tick4( sender);
switch (behaveResult4)
{
    case Behave.Runtime.BehaveResult.Success:
        Reset3( sender);
return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure:
        Reset3( sender);
return Behave.Runtime.BehaveResult.Failure;
}
// Reached when the child is Running; later ticks then pass init=false to the decorator.
init3 = false;
return Behave.Runtime.BehaveResult.Running;
    // A failing decorator is treated as done rather than as an error, letting the root sequence
    // advance to the IfRandom step.
    case Behave.Runtime.BehaveResult.Failure:
        Reset3( sender);
return Behave.Runtime.BehaveResult.Success;
    // While the decorator is Running, a child that finishes is reset so it restarts on the next
    // frame, and the decorator keeps reporting Running.
    default:
        switch (Tick4( sender))
{
    case Behave.Runtime.BehaveResult.Success:
        Reset4( sender);
break;
    case Behave.Runtime.BehaveResult.Failure:
        Reset4( sender);
break;
}
init3 = false;
return Behave.Runtime.BehaveResult.Running;
}
}

/// <summary>
/// Resets the decorator on the agent side with the same float argument as its ticks, then resets
/// the child.
/// </summary>
private void Reset3(Behave.Runtime.Tree sender)
{
if (!rst3)
{
return;
}
init3 = true;
sender.ResetAgent(24, sender, string.Empty, 1f);
    Reset4( sender);
rst3 = false;
}

    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
{
rst4 = true;
    SetActiveComponent(4);
    // Leaf for id 9; float 1 is passed on tick and reset.
    Behave.Runtime.BehaveResult result = sender.TickAgent(9, init4, sender, string.Empty, 1f);
sender.LastTickedAction = 9;
init4 = (result != Behave.Runtime.BehaveResult.Running);
switch (result)
{
    case Behave.Runtime.BehaveResult.Success:
        Reset4( sender);
return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure:
        Reset4( sender);
return Behave.Runtime.BehaveResult.Failure;
    default:
return Behave.Runtime.BehaveResult.Running;
}
}

private void Reset4(Behave.Runtime.Tree sender)
{
if (!rst4)
{
return;
}
init4 = true;
sender.ResetAgent(9, sender, string.Empty, 1f);
rst4 = false;
}

    /// <summary>
    /// Decorator id 28 with float 0.5 over the Jump/Fly sequence, using the same result rules as
    /// Tick3. Example: the decorator fails, Reset5 runs, Success is returned, and the root sequence
    /// completes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
{
rst5 = true;
    SetActiveComponent(5);
    Behave.Runtime.BehaveResult result = sender.TickAgent(28, init5, sender, string.Empty, 0.5f);
sender.LastTickedDecorator = 28;
    switch (result)
{
    case Behave.Runtime.BehaveResult.Success:
        Behave.Runtime.BehaveResult behaveResult6 = Tick6( sender);
switch (behaveResult6)
{
    case Behave.Runtime.BehaveResult.Success:
        Reset5( sender);
return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure:
        Reset5( sender);
return Behave.Runtime.BehaveResult.Failure;
}
init5 = false;
return Behave.Runtime.BehaveResult.Running;
    // Failure of this decorator skips Jump/Fly and still counts as Success for the root sequence.
    case Behave.Runtime.BehaveResult.Failure:
        Reset5( sender);
return Behave.Runtime.BehaveResult.Success;
    // While the decorator is Running, the inner sequence is ticked, and reset when it finishes so
    // it starts over from Jump.
    default:
        switch (Tick6( sender))
{
    case Behave.Runtime.BehaveResult.Success:
        Reset6( sender);
break;
    case Behave.Runtime.BehaveResult.Failure:
        Reset6( sender);
break;
}
init5 = false;
return Behave.Runtime.BehaveResult.Running;
}
}

/// <summary>
/// Resets the decorator on the agent side, then the inner sequence and both of its leaves.
/// </summary>
private void Reset5(Behave.Runtime.Tree sender)
{
if (!rst5)
{
return;
}
init5 = true;
sender.ResetAgent(28, sender, string.Empty, 0.5f);
    Reset6( sender);
rst5 = false;
}

    /// <summary>
    /// Inner sequence: Jump (idx6 0) then Fly (idx6 1). Success of Jump recurses to tick Fly in the
    /// same frame. Success of Fly resets idx6 to 0 and returns Success. Any Failure resets and
    /// fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
{
rst6 = true;
    SetActiveComponent(6);
    Behave.Runtime.BehaveResult result;
    switch (idx6)
{
    case 0:
        result = Tick7( sender);
break;
    case 1:
        result = Tick8( sender);
break;
    default:
        Reset6( sender);
return Behave.Runtime.BehaveResult.Success;
}
    switch (result)
{
    case Behave.Runtime.BehaveResult.Success:
        idx6++;
if (idx6>=2)
{
Reset6( sender);
return Behave.Runtime.BehaveResult.Success;
}
        // idx6-1 can only be 0 here, since idx6 reaching 2 returned above, so Fly is started
        // immediately after Jump succeeds.
        switch (idx6-1)
{
    case 0:
return Tick6( sender);
    case 1:
return Tick6( sender);
}
return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure:
        Reset6( sender);
return Behave.Runtime.BehaveResult.Failure;
    default:
return Behave.Runtime.BehaveResult.Running;
}
}

/// <summary>
/// Clears idx6 and resets both leaves, only if this sequence was ticked since its last reset.
/// </summary>
private void Reset6(Behave.Runtime.Tree sender)
{
if (!rst6)
{
return;
}
idx6 = 0;
    Reset7( sender);
    Reset8( sender);
rst6 = false;
}

    /// <summary>
    /// Leaf for id 13 with no parameters; same init and reset handling as Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
{
rst7 = true;
    SetActiveComponent(7);
    Behave.Runtime.BehaveResult result = sender.TickAgent(13, init7, sender, string.Empty, 0f);
sender.LastTickedAction = 13;
init7 = (result != Behave.Runtime.BehaveResult.Running);
switch (result)
{
    case Behave.Runtime.BehaveResult.Success:
        Reset7( sender);
return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure:
        Reset7( sender);
return Behave.Runtime.BehaveResult.Failure;
    default:
return Behave.Runtime.BehaveResult.Running;
}
}

private void Reset7(Behave.Runtime.Tree sender)
{
if (!rst7)
{
return;
}
init7 = true;
sender.ResetAgent(13, sender, string.Empty, 0f);
rst7 = false;
}

    /// <summary>
    /// Leaf for id 10 with no parameters; the last node of the tree, reset through Reset6, Reset5
    /// and Reset0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
{
rst8 = true;
    SetActiveComponent(8);
    Behave.Runtime.BehaveResult result = sender.TickAgent(10, init8, sender, string.Empty, 0f);
sender.LastTickedAction = 10;
init8 = (result != Behave.Runtime.BehaveResult.Running);
switch (result)
{
    case Behave.Runtime.BehaveResult.Success:
        Reset8( sender);
return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure:
        Reset8( sender);
return Behave.Runtime.BehaveResult.Failure;
    default:
return Behave.Runtime.BehaveResult.Running;
}
}

/// <summary>
/// Re-arms init and sends the reset for id 10 only if this leaf was ticked since its last reset.
/// </summary>
private void Reset8(Behave.Runtime.Tree sender)
{
if (!rst8)
{
return;
}
init8 = true;
sender.ResetAgent(10, sender, string.Empty, 0f);
rst8 = false;
}
}

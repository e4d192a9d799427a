/*
 * Drives a fixed three-step sequence for an agent. It ticks the Stop action, then StartAnimation
 * with the string parameter "BuffSpellA", then TeleportToTarget with the float parameter 10, and
 * it succeeds once all three succeed. Tick records the agent and data, then runs the sequence
 * through Tick0, which dispatches on the cursor idx0 to Tick1, Tick2 or Tick3, and clears that
 * state afterward. Each step calls the sender tree's TickAgent with an action ID. TickAgent routes
 * IDs 12, 13 and 14 to delegates set through the Set*Forward methods or ReflectForwards, or else
 * to the active agent's own Tick. A reset requested during a tick is deferred until the tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT97 : Behave.Runtime.Tree
{
private float activeFloatParameter;
private Behave.Runtime.IAgent activeAgent;
private object activeData;
private Behave.Runtime.Tree activeReferenceTree;
private float lastTickTime;
private int lastTicked;
/// <summary>
/// Set only while Tick runs. Reset checks it, so a reset that arrives mid-tick is queued through
/// resetRequest instead of tearing down the sequence under the running step.
/// </summary>
private bool tickActive;
/// <summary>
/// Queued reset. Tick runs Reset with the same agent, sender and data after the sequence returns,
/// and Reset clears the flag.
/// </summary>
private bool resetRequest;
/// <summary>
/// Init argument of the current TickAgent call, exposed through TickInit while the forward runs.
/// </summary>
private bool init;
/// <summary>
/// Per-action forwards: AIF runs when an action starts and can fail it, ATF ticks it, and ARF
/// resets it. A null entry makes TickAgent or ResetAgent fall back to the sender's active agent.
/// </summary>
private Behave.Runtime.TickForward AIFStop;
private Behave.Runtime.TickForward ATFStop;
private Behave.Runtime.ResetForward ARFStop;
private Behave.Runtime.TickForward AIFStartAnimation;
private Behave.Runtime.TickForward ATFStartAnimation;
private Behave.Runtime.ResetForward ARFStartAnimation;
private Behave.Runtime.TickForward AIFTeleportToTarget;
private Behave.Runtime.TickForward ATFTeleportToTarget;
private Behave.Runtime.ResetForward ARFTeleportToTarget;
/// <summary>
/// Sequence cursor: the index, 0 to 2, of the step Tick0 ticks next. Reset0 puts it back to 0.
/// </summary>
private int idx0;
/// <summary>
/// Dirty flags. Each is set when its Tick method runs and lets the matching Reset method skip work,
/// so a step that never ran is not reset through ResetAgent.
/// </summary>
private bool rst0;
private bool rst1;
private bool rst2;
private bool rst3;


/// <summary>
/// Binds to the agent after Core.Init. When reflectAgent is true, it also takes forwards from the
/// agent itself.
/// </summary>
internal BTBehaviourLibraryNPCT97(Behave.Runtime.IAgent agent, bool reflectAgent)
{
	(this).activeComponent = -1;
	(this).activeID = -1;
	(this).activeStringParameter = System.String.Empty;
	(this).activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	(this).lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	(this).lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	(this).init1 = true;
	(this).init2 = true;
	(this).init3 = true;
	Behave.Runtime.Core.Init();
	base.Init(agent);
	if (reflectAgent)
	{
		this.ReflectForwards(agent);
	}
}
internal BTBehaviourLibraryNPCT97(Behave.Runtime.IAgent agent): this(agent, true)
{
}
private int activeComponent = -1;
private int activeID = -1;
private string activeStringParameter = System.String.Empty;
private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
/// <summary>
/// True means the step's next TickAgent call is a fresh start, so its init forward runs.
/// </summary>
private bool init1 = true;
private bool init2 = true;
private bool init3 = true;

/// <summary>
/// Calls neither base.Init nor ReflectForwards, so forwards can only come from the Set*Forward
/// methods.
/// </summary>
internal BTBehaviourLibraryNPCT97()
{
	Behave.Runtime.Core.Init();
}

public override System.Type LibraryActions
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
		return this.tickActive;
	}
}

public override int ActiveContext
{
	get
	{
		return (int)this.activeContext;
	}
	set
	{
		this.activeContext = (BLBehaviourLibraryNPC.ContextType)value;
	}
}

public override float Frequency
{
	get
	{
		return 5f;
	}
}

public override int ActiveID
{
	get
	{
		return this.activeID;
	}
}

public override string ActiveStringParameter
{
	get
	{
		return this.activeStringParameter;
	}
}

public override float ActiveFloatParameter
{
	get
	{
		return this.activeFloatParameter;
	}
}


public override Behave.Runtime.IAgent ActiveAgent
{
	get
	{
		return this.activeAgent;
	}
}

public override object ActiveData
{
	get
	{
		return this.activeData;
	}
}

public override int LastTicked
{
	get
	{
		return this.lastTicked;
	}
}
public override int LastTickedAction
{
	get
	{
		return (int)this.lastTickedAction;
	}
	set
	{
		(this).lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
		// lastTicked is shared with the decorator setter, so it holds whichever of the two was
		// assigned last.
		this.lastTicked = (int)(this).lastTickedAction;
	}
}
public override int LastTickedDecorator
{
	get
	{
		return (int)this.lastTickedDecorator;
	}
	set
	{
		(this).lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
		this.lastTicked = (int)(this).lastTickedDecorator;
	}
}
public override float LastTickTime
{
	get
	{
		return this.lastTickTime;
	}
}
public override string Name
{
	get
	{
		return "NPC/WizardTeleport";
	}
}
public override string ToString()
{
	return this.Name;
}
public override int ActiveComponent
{
	get
	{
		return this.activeComponent;
	}
}

public override bool TickInit
{
	get
	{
		return this.init;
	}
}

public override Behave.Runtime.Tree ActiveReferenceTree
{
	get
	{
		return this.activeReferenceTree;
	}
}

public override int DataSize
{
	get
	{
		return 51;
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
/// Always reports true, and assignments are ignored.
/// </summary>
public override bool Plugged {
    get
    {
        return true;
    }

    set
    {
    }
}

/// <summary>
/// Records the running step (0 for the sequence, 1 to 3 for the actions) and clears any reference
/// tree.
/// </summary>
private void SetActiveComponent(int id)
{
(this).activeComponent = id;
(this).activeReferenceTree = null;
}
/// <summary>
/// The agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs.
/// </summary>
public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
(this).tickActive = true;
(this).activeAgent = agent;
(this).activeData = data;
(this).lastTickTime = Behave.Runtime.Resources.Time;
var t = Tick0(sender);
(this).activeData = null;
(this).activeAgent = null;
(this).tickActive = false;
// Carries out a Reset call that came in while Tick0 ran, now that tickActive is false.
if ((this).resetRequest)
{
	this.Reset(agent, sender, data);
}
return t;
}
public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
// Called mid-tick: the request is recorded and the method returns, and Tick performs the reset
// afterwards.
if ((this).tickActive)
{
	(this).resetRequest = true;
	return;
}
(this).resetRequest = false;
(this).activeAgent = agent;
(this).activeData = data;
Reset0(sender);
(this).activeData = null;
(this).activeAgent = null;
(this).lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
(this).lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
(this).activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
}
/// <summary>
/// Dispatches one action tick by ID. The ID, the init flag and the parameters are readable through
/// the Active* properties while the forward runs, and the ID and parameters are cleared afterwards.
/// </summary>
public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{
var t = Behave.Runtime.BehaveResult.Success;
(this).activeID = id;
(this).init = init;
(this).activeStringParameter = stringParameter;
(this).activeFloatParameter = floatParameter;
var u = id;
switch (u)
{
case 13:
	// The init forward runs only when init is true, and only a Failure from it stops the action;
	// Success or Running falls through to the tick forward in the same call. Example: a first tick
	// of ID 13 with both forwards set calls AIFStop, then ATFStop.
	if (init && (object)AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
	{
		t = Behave.Runtime.BehaveResult.Failure;
	}
	else if ((object)ATFStop != null)
	{
		t = ATFStop(sender);
	}
	else
	{
		// With no tick forward, the sender's active agent ticks the action itself.
		t = sender.ActiveAgent.Tick(sender);
	}
	break;
case 12:
	if (init && (object)AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
	{
		t = Behave.Runtime.BehaveResult.Failure;
	}
	else if ((object)ATFStartAnimation != null)
	{
		t = ATFStartAnimation(sender);
	}
	else
	{
		t = sender.ActiveAgent.Tick(sender);
	}
	break;
case 14:
	if (init && (object)AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == Behave.Runtime.BehaveResult.Failure)
	{
		t = Behave.Runtime.BehaveResult.Failure;
	}
	else if ((object)ATFTeleportToTarget != null)
	{
		t = ATFTeleportToTarget(sender);
	}
	else
	{
		t = sender.ActiveAgent.Tick(sender);
	}
	break;
// An unknown ID is logged and fails.
default:
	Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
	t = Behave.Runtime.BehaveResult.Failure;
	break;
}
(this).activeID = -1;
(this).activeStringParameter = System.String.Empty;
(this).activeFloatParameter = 0;
return t;
}
/// <summary>
/// A registered reset forward handles the reset and returns early. Otherwise, including for an
/// unknown ID, the sender's active agent is reset.
/// </summary>
public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{
(this).activeID = id;
(this).activeStringParameter = stringParameter;
(this).activeFloatParameter = floatParameter;
var t = id;
switch (t)
{
case 13:
	if ((object)ARFStop != null)
	{
		ARFStop(sender);
		(this).activeID = -1;
		return;
	}
	break;
case 12:
	if ((object)ARFStartAnimation != null)
	{
		ARFStartAnimation(sender);
		(this).activeID = -1;
		return;
	}
	break;
case 14:
	if ((object)ARFTeleportToTarget != null)
	{
		ARFTeleportToTarget(sender);
		(this).activeID = -1;
		return;
	}
	break;
}
sender.ActiveAgent.Reset(sender);
(this).activeID = -1;
(this).activeStringParameter = System.String.Empty;
(this).activeFloatParameter = 0;
}
/// <summary>
/// Stores one forward per action ID. It returns false, storing nothing, when the ID is not 12, 13
/// or 14. SetTickForward and SetResetForward follow the same shape.
/// </summary>
public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
{
var t = id;
switch (t)
{
case 13:
	AIFStop = init;
	break;
case 12:
	AIFStartAnimation = init;
	break;
case 14:
	AIFTeleportToTarget = init;
	break;
default:
	return false;
}
return true;
}
public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
{
var t = id;
switch (t)
{
case 13:
	ATFStop = tick;
	break;
case 12:
	ATFStartAnimation = tick;
	break;
case 14:
	ATFTeleportToTarget = tick;
	break;
default:
	return false;
}
return true;
}
public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
{
var t = id;
switch (t)
{
case 13:
	ARFStop = reset;
	break;
case 12:
	ARFStartAnimation = reset;
	break;
case 14:
	ARFTeleportToTarget = reset;
	break;
default:
	return false;
}
return true;
}
/// <summary>
/// Passes each action ID with a method name to the base ReflectForwards. A null target binds
/// nothing.
/// </summary>
public override void ReflectForwards(object target)
{
if (target != null)
{
	base.ReflectForwards(target, 13, "StopAction");
	base.ReflectForwards(target, 12, "StartAnimationAction");
	base.ReflectForwards(target, 14, "TeleportToTargetAction");
}
}
/// <summary>
/// Passes each of the nine forward fields by ref to ClearDelegate, together with the target.
/// </summary>
public override void ResetForwards(object target)
{
Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFTeleportToTarget, target);
Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFTeleportToTarget, target);
Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFTeleportToTarget, target);
}
private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
{
(this).rst0 = true;
SetActiveComponent(0);
Behave.Runtime.BehaveResult t;
// A cursor outside 0 to 2 resets the sequence and reports Success.
switch (idx0)
{
case 0:
	t = Tick1(sender);
	break;
case 1:
	t = Tick2(sender);
	break;
case 2:
	t = Tick3(sender);
	break;
default:
	Reset0(sender);
	return Behave.Runtime.BehaveResult.Success;
}
switch (t)
{
case Behave.Runtime.BehaveResult.Success:
	// A successful step advances the cursor and the next step is ticked at once, in the same tick.
	idx0 += 1;
	// Example: Tick3 succeeds with idx0 at 2, so idx0 becomes 3, the sequence resets and it
	// succeeds. The recursion below is at most three calls deep per tick.
	if (idx0 >= 3)
	{
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	return Tick0(sender);
// A failing step fails the whole sequence and resets it, so the next Tick restarts from Stop.
case Behave.Runtime.BehaveResult.Failure:
	Reset0(sender);
	return Behave.Runtime.BehaveResult.Failure;
}
// Running leaves idx0 unchanged, so the next Tick resumes the same step.
return Behave.Runtime.BehaveResult.Running;
}
private void Reset0(Behave.Runtime.Tree sender)
{
// Skips the reset if the sequence has not been ticked since its last reset. Each ResetN likewise
// acts only on steps that ran.
if (!(this).rst0)
{
	return;
}
(this).idx0 = 0;
Reset1(sender);
Reset2(sender);
Reset3(sender);
(this).rst0 = false;
}
private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
{
(this).rst1 = true;
SetActiveComponent(1);
// Ticks through the sender tree rather than calling a forward directly, so the sender's forwards
// and agent handle the action.
var t = sender.TickAgent(13, (this).init1, sender, System.String.Empty, 0);
sender.LastTickedAction = (int)13;
(this).init1 = !(t == Behave.Runtime.BehaveResult.Running);
if (t == Behave.Runtime.BehaveResult.Success)
{
	Reset1(sender);
	return Behave.Runtime.BehaveResult.Success;
}
if (t == Behave.Runtime.BehaveResult.Failure)
{
	Reset1(sender);
	return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset1(Behave.Runtime.Tree sender)
{
if (!(this).rst1)
{
	return;
}
(this).init1 = true;
// Uses the same ID and parameters as Tick1, so the reset sees what the tick saw.
sender.ResetAgent(13, sender, System.String.Empty, 0);
(this).rst1 = false;
}
private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
{
(this).rst2 = true;
SetActiveComponent(2);
// Follows the same pattern as Tick1, with the string parameter "BuffSpellA".
var t = sender.TickAgent(12, (this).init2, sender, "BuffSpellA", 0);
sender.LastTickedAction = (int)12;
(this).init2 = !(t == Behave.Runtime.BehaveResult.Running);
if (t == Behave.Runtime.BehaveResult.Success)
{
	Reset2(sender);
	return Behave.Runtime.BehaveResult.Success;
}
if (t == Behave.Runtime.BehaveResult.Failure)
{
	Reset2(sender);
	return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset2(Behave.Runtime.Tree sender)
{
if (!(this).rst2)
{
	return;
}
(this).init2 = true;
sender.ResetAgent(12, sender, "BuffSpellA", 0);
(this).rst2 = false;
}
private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
{
(this).rst3 = true;
SetActiveComponent(3);
// Follows the same pattern, with the float parameter 10 and an empty string.
var t = sender.TickAgent(14, (this).init3, sender, System.String.Empty, 10);
sender.LastTickedAction = (int)14;
(this).init3 = !(t == Behave.Runtime.BehaveResult.Running);
if (t == Behave.Runtime.BehaveResult.Success)
{
	Reset3(sender);
	return Behave.Runtime.BehaveResult.Success;
}
if (t == Behave.Runtime.BehaveResult.Failure)
{
	Reset3(sender);
	return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
/// <summary>
/// Passes the same empty string and 10 that Tick3 used.
/// </summary>
private void Reset3(Behave.Runtime.Tree sender)
{
if (!(this).rst3)
{
	return;
}
(this).init3 = true;
sender.ResetAgent(14, sender, System.String.Empty, 10);
(this).rst3 = false;
}
}

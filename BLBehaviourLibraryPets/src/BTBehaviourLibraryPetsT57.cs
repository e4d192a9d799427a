/*
 * Runs a fixed behaviour sequence for an agent: a start-animation action, a decorator that keeps
 * re-running a random-direction walk, then a jump and a fly, one after another. Tick and Reset
 * wrap the numbered TickN and ResetN node methods, which call back through sender.TickAgent and
 * sender.ResetAgent. Those dispatch each action or decorator ID to init, tick and reset delegates
 * registered by the Set*Forward methods or ReflectForwards, and fall back to the sender's active
 * agent when a delegate is null. Node state lives in the idx0 cursor and the initN and rstN flags,
 * so a Running node resumes on the next Tick.
 */
using UnityEngine;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT57 : Tree
{
	/// <summary>
	/// Index of the node method being ticked, 0 for the root sequence and 1 to 5 for its
	/// descendants, set through SetActiveComponent; it is -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// ID of the action or decorator that TickAgent or ResetAgent is dispatching; it goes back to
	/// -1 when the dispatch ends.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private int lastTicked;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it and defers itself through
	/// resetRequest.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Init flag of the most recent TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Init flags for nodes 1 to 5: while true, the node's next TickAgent call passes init, so its
	/// init delegate runs; a leaf clears its flag when it returns Running, and the flag is set back
	/// to true on completion or reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	/// <summary>
	/// AIF and DIF delegates run at init, ATF and DTF on each tick, and ARF and DRF on reset; any
	/// may be null, and then TickAgent and ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;

	internal BTBehaviourLibraryPetsT57()
	{
		Behave.Runtime.Core.Init();
	}

	internal BTBehaviourLibraryPetsT57(IAgent agent, bool reflectAgent) 
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		// With reflectAgent true, which the one-argument constructor passes, the agent is handed
		// to ReflectForwards to fill the forward delegates; with false they stay null until set by
		// the Set*Forward methods.
		if (reflectAgent) ReflectForwards(agent);
	}

	internal BTBehaviourLibraryPetsT57(IAgent agent) : this(agent, true) {}

	public override System.Type LibraryActions { get {return typeof(BLBehaviourLibraryPets.ActionType);} }
	public override bool TickActive { get {return tickActive;} }
	public override int ActiveContext {get {return (int)activeContext;} set {activeContext = (BLBehaviourLibraryPets.ContextType)value;}}
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either last-ticked property also stores the same number in lastTicked, so LastTicked
	/// holds whichever of the two was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set {lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction;} }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set {lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
	public override float LastTickTime {get { return lastTickTime; } }
	public override string Name { get { return "ELDRIAR/SpecialAction"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 61; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Also drops the reference tree, so ActiveReferenceTree is null right after a node of this
	/// tree becomes active.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data) 
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested during the tick runs here, once tickActive is false, so the tree is
		// not reset in the middle of its own evaluation.
		if (resetRequest) Reset(agent, sender, data);
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data) 
	{
		// A Reset that arrives while Tick is still on the stack, for example from a delegate
		// called by a node, is only recorded; Tick performs it after Tick0 returns.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 clears only nodes whose rst flag is set, so a tree that was never ticked resets
		// nothing; the last-ticked and context values are cleared in any case.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Each known ID follows the same steps. When init is true, the init delegate runs, and a
		// Failure from it ends the call. Otherwise the tick delegate gives the result, and with no
		// tick delegate the sender's active agent is ticked. For example, id 16 with init true,
		// AIFJump returning Running and ATFJump set returns ATFJump's result in the same call.
		switch (id)
		{
		case 30:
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
		case 32:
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
	case 23:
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
	case 16:
		if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
		{
			result = BehaveResult.Failure;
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
	case 12:
		if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
		{
			result = BehaveResult.Failure;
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
	default:
		// An ID with no case here fails the node and logs an error.
		Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
		result = BehaveResult.Failure;
		break;
}
// The active ID and parameters are cleared after each dispatch, so ActiveID, ActiveStringParameter
// and ActiveFloatParameter reflect the call only while a delegate or agent is running inside it.
activeID = -1;
activeStringParameter = string.Empty;
activeFloatParameter = 0;
return result;
}
public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
{
activeID = id;
activeStringParameter = stringParameter;
activeFloatParameter = floatParameter;
// A registered reset delegate takes the place of the agent's Reset and returns early; IDs without
// one, unknown IDs included, fall through to sender.ActiveAgent.Reset.
switch (id)
{
case 30:
if (ARFWalkRandomDir != null) {ARFWalkRandomDir(sender); activeID = -1; return;}
break;
case 32:
if (DRFDuration != null) {DRFDuration(sender); activeID = -1; return;}
break;
case 23:
if (ARFStartAnimation != null) {ARFStartAnimation(sender); activeID = -1; return;}
break;
case 16:
if (ARFJump != null) {ARFJump(sender); activeID = -1; return;}
break;
case 12:
if (ARFFly != null) {ARFFly(sender); activeID = -1; return;}
break;
}
sender.ActiveAgent.Reset(sender);
activeID = -1;
activeStringParameter = string.Empty;
activeFloatParameter = 0;
}
public override bool SetInitForward(int id, TickForward init)
{
// Returns false for an ID this tree does not use, so the caller can tell that nothing was stored;
// the two methods below do the same.
switch (id)
{
case 30: AIFWalkRandomDir = init; break;
case 32: DIFDuration = init; break;
case 23: AIFStartAnimation = init; break;
case 16: AIFJump = init; break;
case 12: AIFFly = init; break;
default: return false;
}
return true;
}
public override bool SetTickForward(int id, TickForward tick)
{
switch (id)
{
case 30: ATFWalkRandomDir = tick; break;
case 32: DTFDuration = tick; break;
case 23: ATFStartAnimation = tick; break;
case 16: ATFJump = tick; break;
case 12: ATFFly = tick; break;
default: return false;
}
return true;
}
public override bool SetResetForward(int id, ResetForward reset)
{
switch (id)
{
case 30: ARFWalkRandomDir = reset; break;
case 32: DRFDuration = reset; break;
case 23: ARFStartAnimation = reset; break;
case 16: ARFJump = reset; break;
case 12: ARFFly = reset; break;
default: return false;
}
return true;
}
public override void ReflectForwards(object target)
{
// Pairs each ID with a name for the base ReflectForwards; a null target leaves every forward
// unchanged.
if (target == null) return;
base.ReflectForwards(target, 23, "StartAnimationAction");
base.ReflectForwards(target, 30, "WalkRandomDirAction");
base.ReflectForwards(target, 16, "JumpAction");
base.ReflectForwards(target, 12, "FlyAction");
base.ReflectForwards(target, 32, "DurationDecorator");
}
public override void ResetForwards(object target)
{
	Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
	Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
	Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
	Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
	Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
	Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
	Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFJump, target);
	Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFJump, target);
	Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
	Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFly, target);
	Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFly, target);
	Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
	Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
	Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
	Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
}

	/// <summary>
	/// Cursor of the root sequence: 0 to 3 select Tick1, Tick2, Tick4 and Tick5. It persists
	/// between Ticks, so a Running child resumes where it left off.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rst flag records that its node has been ticked since its last reset; the matching
	/// ResetN returns at once while the flag is false.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		// Tick3 has no entry because it is ticked only as the decorator's child inside Tick2.
		switch (idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick2(sender);
				break;
			case 2:
				result = Tick4(sender);
				break;
			case 3:
				result = Tick5(sender);
				break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		// A child's Success advances the cursor and calls Tick0 again, so several children can
		// finish in one Tick: if StartAnimation succeeds, idx0 becomes 1 and the Duration node is
		// ticked at once. After the fourth success idx0 is 4, and the sequence resets and returns
		// Success.
		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 4)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				switch (idx0 - 1)
				{
					case 0:
						return Tick0(sender);
					case 1:
						return Tick0(sender);
					case 2:
						return Tick0(sender);
					case 3:
						return Tick0(sender);
					default:
						return BehaveResult.Running;
				}
			// Any child's Failure resets the whole sequence and fails it, so the next Tick starts
			// again from StartAnimation.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		// Resets the children in order; Reset2 also resets Tick3 beneath it.
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset4(sender);
		Reset5(sender);
		rst0 = false;
	}

	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Reset1 passes the same string and 0f when it resets this action.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "Run fast to fly", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		// init1 stays false only while the action is Running, so the next Tick continues it
		// without calling the init delegate again; any finished result re-arms init for the next
		// run.
		init1 = result == BehaveResult.Running ? false : true;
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
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Run fast to fly", 0f);
		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// The decorator is ticked with 2f as its float parameter, and its result decides how the
		// WalkRandomDir child is handled.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, init2, sender, string.Empty, 2f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.Duration;
		switch (result)
		{
			// When the decorator succeeds, the child is ticked once more and its result becomes
			// this node's result.
			case BehaveResult.Success:
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
						Reset2(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset2(sender);
						return BehaveResult.Failure;
					default:
						init2 = false;
						return BehaveResult.Running;
				}
			// A decorator Failure becomes Success for the sequence, so Tick0 moves on to Jump
			// without ticking the child.
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Success;
			// While the decorator is Running, the child keeps being ticked. A child that finishes
			// is reset so that it starts over, and the node stays Running: a walk that succeeds on
			// the first tick is restarted with init3 true on the second.
			default:
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset3(sender);
						break;
				}
				init2 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, sender, string.Empty, 2f);
		// Resetting the decorator also resets its child, so neither carries state into the next
		// run.
		Reset3(sender);
		rst2 = false;
	}

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// The walk gets 1.2f as its float parameter, and Reset3 passes the same value.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir, init3, sender, string.Empty, 1.2f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir;
		init3 = result == BehaveResult.Running ? false : true;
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
		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir, sender, string.Empty, 1.2f);
		rst3 = false;
	}

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Jump and Fly are plain leaves, ticked with an empty string and 0f, and follow the same
		// init and reset steps as Tick1.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Jump, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Jump;
		init4 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Jump, sender, string.Empty, 0f);
		rst4 = false;
	}

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Fly is the last child; its Success drives idx0 to 4 in Tick0, which completes the
		// sequence.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Fly, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Fly;
		init5 = result == BehaveResult.Running ? false : true;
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
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		// Clearing rst5 after the reset makes later Reset0 calls skip this leaf until it is ticked
		// again.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Fly, sender, string.Empty, 0f);
		rst5 = false;
	}
}

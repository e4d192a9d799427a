/*
 * Runs one fixed behaviour tree as nested methods. Tick binds the agent and data, then calls the
 * root node Tick0, which walks the TickN methods below it; each ResetN undoes its own node and
 * then its children. Decorator and action leaves go through sender.TickAgent and
 * sender.ResetAgent. These dispatch by numeric id, either to delegates stored by the Set*Forward
 * methods or ReflectForwards, or to the active agent's own Tick and Reset. Four nodes tick
 * separate tree instances held in ref6, ref8, ref15 and ref16. Progress is kept in the idx, rst
 * and init fields between ticks until a reset clears it.
 */
using UnityEngine;
using System;

/// <summary>
/// Overrides the base tree contract with fixed answers: the library's ActionType enum for actions,
/// debug off, no asset data, and a Plugged that stays true.
/// </summary>
public class BTBehaviourLibraryByrdsT1 : Behave.Runtime.Tree
{
	/// <summary>
	/// Per-call state: Tick and Reset set activeAgent and activeData at their start and null them
	/// again at their end, so ActiveAgent and ActiveData read null between calls.
	/// </summary>
	private float activeFloatParameter = 0F;
	private Behave.Runtime.IAgent activeAgent = null;
	private object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;
	/// <summary>
	/// Start time of the latest Tick, read from Behave.Runtime.Resources.Time; Reset leaves it
	/// unchanged.
	/// </summary>
	private float lastTickTime = 0;
	private int lastTicked = 0;
	/// <summary>
	/// tickActive is true only while Tick runs. Reset checks it and, during a tick, only sets
	/// resetRequest; Tick carries out that reset after its own work ends.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// Holds the init argument of the latest TickAgent call and is exposed through TickInit;
	/// TickAgent does not put it back.
	/// </summary>
	private bool init = true;
	/// <summary>
	/// There are three optional delegates for each leaf id. The init forward (AIF or DIF) runs only
	/// on a node's first tick and can stop the leaf with Failure. The tick forward (ATF or DTF)
	/// replaces the agent's Tick, and the reset forward (ARF or DRF) replaces the agent's Reset.
	/// The A and D prefixes follow the switch comments, which name each id as an action or a
	/// decorator.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop = null;
	private Behave.Runtime.TickForward ATFStop = null;
	private Behave.Runtime.ResetForward ARFStop = null;
	private Behave.Runtime.TickForward AIFWait = null;
	private Behave.Runtime.TickForward ATFWait = null;
	private Behave.Runtime.ResetForward ARFWait = null;
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	private Behave.Runtime.TickForward AIFStopFlying = null;
	private Behave.Runtime.TickForward ATFStopFlying = null;
	private Behave.Runtime.ResetForward ARFStopFlying = null;
	private Behave.Runtime.TickForward AIFFlyRandomDir = null;
	private Behave.Runtime.TickForward ATFFlyRandomDir = null;
	private Behave.Runtime.ResetForward ARFFlyRandomDir = null;
	private Behave.Runtime.TickForward AIFEvadeTarget = null;
	private Behave.Runtime.TickForward ATFEvadeTarget = null;
	private Behave.Runtime.ResetForward ARFEvadeTarget = null;
	private Behave.Runtime.TickForward AIFDieEffect = null;
	private Behave.Runtime.TickForward ATFDieEffect = null;
	private Behave.Runtime.ResetForward ARFDieEffect = null;
	private Behave.Runtime.TickForward AIFNotifyDeath = null;
	private Behave.Runtime.TickForward ATFNotifyDeath = null;
	private Behave.Runtime.ResetForward ARFNotifyDeath = null;
	private Behave.Runtime.TickForward AIFAdjustExperience = null;
	private Behave.Runtime.TickForward ATFAdjustExperience = null;
	private Behave.Runtime.ResetForward ARFAdjustExperience = null;
	private Behave.Runtime.TickForward AIFDestroy = null;
	private Behave.Runtime.TickForward ATFDestroy = null;
	private Behave.Runtime.ResetForward ARFDestroy = null;
	private Behave.Runtime.TickForward AIFFly = null;
	private Behave.Runtime.TickForward ATFFly = null;
	private Behave.Runtime.ResetForward ARFFly = null;
	private Behave.Runtime.TickForward DIFDuration = null;
	private Behave.Runtime.TickForward DTFDuration = null;
	private Behave.Runtime.ResetForward DRFDuration = null;
	private Behave.Runtime.TickForward DIFIfGrounded = null;
	private Behave.Runtime.TickForward DTFIfGrounded = null;
	private Behave.Runtime.ResetForward DRFIfGrounded = null;
	private Behave.Runtime.TickForward DIFWhileAlive = null;
	private Behave.Runtime.TickForward DTFWhileAlive = null;
	private Behave.Runtime.ResetForward DRFWhileAlive = null;
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange = null;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange = null;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange = null;
	private Behave.Runtime.TickForward DIFIfNotFlying = null;
	private Behave.Runtime.TickForward DTFIfNotFlying = null;
	private Behave.Runtime.ResetForward DRFIfNotFlying = null;
	private Behave.Runtime.TickForward DIFIfFlying = null;
	private Behave.Runtime.TickForward DTFIfFlying = null;
	private Behave.Runtime.ResetForward DRFIfFlying = null;
	private Behave.Runtime.TickForward DIFIfRandom = null;
	private Behave.Runtime.TickForward DTFIfRandom = null;
	private Behave.Runtime.ResetForward DRFIfRandom = null;
	private Behave.Runtime.TickForward DIFWhileTargetInRange = null;
	private Behave.Runtime.TickForward DTFWhileTargetInRange = null;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange = null;
	/// <summary>
	/// Every field assignment here repeats its initializer. After that, the runtime core is
	/// initialised, base Init receives the agent, and ReflectForwards runs when reflectAgent is
	/// true.
	/// </summary>
	internal BTBehaviourLibraryByrdsT1(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = "";
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		init5 = true;
		init7 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		init13 = true;
		init14 = true;
		Behave.Runtime.Core.Init();
		if (resetRequest)
		{
			
		}
		Init(agent);
                // With reflectAgent false no forward is bound here, so each leaf falls back to
                // sender.ActiveAgent.Tick and Reset until a Set*Forward method stores a delegate.
                if (reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Shorthand that reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryByrdsT1(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
		
	/// <summary>
	/// Number of the TickN node last entered through SetActiveComponent, and -1 before any tick;
	/// ResetN methods do not change it.
	/// </summary>
	private int activeComponent = -1;
	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Id of the leaf being dispatched. TickAgent and ResetAgent set it on entry and put it back to
	/// -1 when they end.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = "";
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
	
	/// <summary>
	/// One flag per decorator or action node, passed as the init argument of TickAgent. A flag
	/// stays true until its node returns Running once, and the node's ResetN sets it back to true,
	/// so the init forward runs again on the next entry.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init7 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init13 = true;
	private bool init14 = true;
	/// <summary>
	/// Subtree instances used by nodes 6, 8, 15 and 16. Each instance of this class creates its own
	/// four, so their node progress belongs to this tree alone.
	/// </summary>
	private BTBehaviourLibraryByrdsT3 ref6 = new BTBehaviourLibraryByrdsT3();
	private BTBehaviourLibraryByrdsT4 ref8 = new BTBehaviourLibraryByrdsT4();
	private BTBehaviourLibraryByrdsT2 ref15 = new BTBehaviourLibraryByrdsT2();
	private BTBehaviourLibraryByrdsT0 ref16 = new BTBehaviourLibraryByrdsT0();
	/// <summary>
	/// Used when no agent is given: only the runtime core is initialised, so no agent is bound and
	/// every forward stays null.
	/// </summary>
	internal BTBehaviourLibraryByrdsT1() { Behave.Runtime.Core.Init(); }
	public override System.Type LibraryActions 
	{
		get { return typeof(BLBehaviourLibraryByrds.ActionType); }
	}
	public override bool TickActive { get { return tickActive; } }
	public override bool TickInit { get { return init; } }
	public override bool DebugAvailable { get { return false; } }
	/// <summary>
	/// Casts between int and ContextType with no range check, so any int is stored as given.
	/// </summary>
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryByrds.ContextType)value; }
	}
	public override float Frequency 
	{
		get { return 10; }
	}
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also copies the id into lastTicked,
	/// so LastTicked shows whichever of the two was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return ((int)lastTickedAction); } set { lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return ((int)lastTickedDecorator); } set { lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FLYING/EagleBehaviour"; } }
	public override string ToString() { return Name; }
	public override int DataSize { get { return 371; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// The setter discards the value, so Plugged reads true whatever is assigned.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }
	/// <summary>
	/// Records the node being ticked. For nodes 6, 8, 15 and 16, the nodes that tick subtrees, it
	/// exposes the matching instance through ActiveReferenceTree; for every other node that becomes
	/// null. These numbers follow the TickN method names, not the leaf ids used by TickAgent.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
			case 6: activeReferenceTree = ref6; break;
			case 8: activeReferenceTree = ref8; break;
			case 15: activeReferenceTree = ref15; break;
			case 16: activeReferenceTree = ref16; break;
			default: activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// Entry point for one tick. It binds agent and data, stamps the time, runs the root and
	/// unbinds again. The root's result comes back unchanged: Running while any child is
	/// unfinished, Success or Failure once the root sequence is resolved.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		// Tick0 gets the caller's sender, not this, so every leaf dispatch below goes through the
		// sender tree's TickAgent and its ActiveAgent.
		Behave.Runtime.BehaveResult r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called during Tick0 only set resetRequest. tickActive is already false here, so
		// this call goes through and resets every node that ran.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return r;
	}
	/// <summary>
	/// Resets node state through Reset0, then clears the last-ticked ids and the context. While a
	/// tick is running it only sets resetRequest, so node state is not torn down under the methods
	/// that are walking it.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 does nothing if the root has not run since its last reset, because of its rst0
		// guard.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches one leaf by id. The id and parameters are stored in fields, so forwards and the
	/// agent can read them through ActiveID, ActiveStringParameter, ActiveFloatParameter and
	/// TickInit during the call. The id and parameters are cleared afterwards, but init keeps its
	/// value. ret starts at Success, but every listed case overwrites it.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult ret = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 13:
				{
					// StopAction;
					if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFStop != null) { ret = ATFStop(sender); break; }
					// The agent comes from sender, so sender must have an active agent bound here;
					// a null ActiveAgent would throw a NullReferenceException.
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 15:
				{
					// WaitAction;
					if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFWait != null) { ret = ATFWait(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 12:
				{
					// StartAnimationAction;
					if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFStartAnimation != null) { ret = ATFStartAnimation(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 14:
				{
					// StopFlyingAction;
					if (init && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFStopFlying != null) { ret = ATFStopFlying(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 7:
				{
					// FlyRandomDirAction;
					if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFFlyRandomDir != null) { ret = ATFFlyRandomDir(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 5:
				{
					// EvadeTargetAction;
					if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFEvadeTarget != null) { ret = ATFEvadeTarget(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 4:
				{
					// DieEffectAction;
					if (init && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFDieEffect != null) { ret = ATFDieEffect(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 9:
				{
					// NotifyDeathAction;
					if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFNotifyDeath != null) { ret = ATFNotifyDeath(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 1:
				{
					// AdjustExperienceAction;
					if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFAdjustExperience != null) { ret = ATFAdjustExperience(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 3:
				{
					// DestroyAction;
					if (init && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFDestroy != null) { ret = ATFDestroy(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 6:
				{
					// FlyAction;
					if (init && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (ATFFly != null) { ret = ATFFly(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 18:
				{
					// DurationDecorator;
					if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (DTFDuration != null) { ret = DTFDuration(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 20:
				{
					// IfGroundedDecorator;
					if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (DTFIfGrounded != null) { ret = DTFIfGrounded(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 23:
				{
					// WhileAliveDecorator;
					if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (DTFWhileAlive != null) { ret = DTFWhileAlive(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 28:
				{
					// WhileTargetNotInRangeDecorator;
					if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (DTFWhileTargetNotInRange != null) { ret = DTFWhileTargetNotInRange(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 21:
				{
					// IfNotFlyingDecorator;
					if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (DTFIfNotFlying != null) { ret = DTFIfNotFlying(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 19:
				{
					// IfFlyingDecorator;
					if (init && DIFIfFlying != null && DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (DTFIfFlying != null) { ret = DTFIfFlying(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 22:
				{
					// IfRandomDecorator;
					if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (DTFIfRandom != null) { ret = DTFIfRandom(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 27:
				{
					// WhileTargetInRangeDecorator;
					if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) { ret = Behave.Runtime.BehaveResult.Failure; break; }
					if (DTFWhileTargetInRange != null) { ret = DTFWhileTargetInRange(sender); break; }
					ret = sender.ActiveAgent.Tick(sender);
					break;
				}
			// An id not in the tree is logged and answered with Failure, which the calling node
			// treats like any other Failure.
			default:
				{
					Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); ret = Behave.Runtime.BehaveResult.Failure;
					break;
				}
		}
		// Cleared after every dispatch, so ActiveID reads -1 and the parameters read empty and 0
		// outside a leaf call.
		activeID = -1;
		activeStringParameter = "";
		activeFloatParameter = 0;
		return ret;
	}
	/// <summary>
	/// Resets one leaf. A reset forward for the id replaces the agent's Reset and returns at once,
	/// clearing only activeID, so the string and float parameters keep their values on that path.
	/// An id with no forward, or one not listed, falls through to the agent's Reset; unlike
	/// TickAgent, no error is logged.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 13:
				{
					// StopAction;
					if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
					break;
				}
			case 15:
				{
					// WaitAction;
					if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
					break;
				}
			case 12:
				{
					// StartAnimationAction;
					if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
					break;
				}
			case 14:
				{
					// StopFlyingAction;
					if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; }
					break;
				}
			case 7:
				{
					// FlyRandomDirAction;
					if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; }
					break;
				}
			case 5:
				{
					// EvadeTargetAction;
					if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
					break;
				}
			case 4:
				{
					// DieEffectAction;
					if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
					break;
				}
			case 9:
				{
					// NotifyDeathAction;
					if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
					break;
				}
			case 1:
				{
					// AdjustExperienceAction;
					if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
					break;
				}
			case 3:
				{
					// DestroyAction;
					if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
					break;
				}
			case 6:
				{
					// FlyAction;
					if (ARFFly != null) { ARFFly(sender); activeID = -1; return; }
					break;
				}
			case 18:
				{
					// DurationDecorator;
					if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
					break;
				}
			case 20:
				{
					// IfGroundedDecorator;
					if (DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; }
					break;
				}
			case 23:
				{
					// WhileAliveDecorator;
					if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
					break;
				}
			case 28:
				{
					// WhileTargetNotInRangeDecorator;
					if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
					break;
				}
			case 21:
				{
					// IfNotFlyingDecorator;
					if (DRFIfNotFlying != null) { DRFIfNotFlying(sender); activeID = -1; return; }
					break;
				}
			case 19:
				{
					// IfFlyingDecorator;
					if (DRFIfFlying != null) { DRFIfFlying(sender); activeID = -1; return; }
					break;
				}
			case 22:
				{
					// IfRandomDecorator;
					if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
					break;
				}
			case 27:
				{
					// WhileTargetInRangeDecorator;
					if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
					break;
				}
		}
		// Reached when no reset forward is set for the id, or when the id is not one of the listed
		// cases.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = "";
		activeFloatParameter = 0;
	}
	/// <summary>
	/// Stores the delegate for a known id and returns true; for any other id it stores nothing and
	/// returns false. Passing null empties the slot, after which TickAgent skips the init step for
	/// that id.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
			switch(id)
			{
				case 13: AIFStop = init; break;
				case 15: AIFWait = init; break;
				case 12: AIFStartAnimation = init; break;
				case 14: AIFStopFlying = init; break;
				case 7: AIFFlyRandomDir = init; break;
				case 5: AIFEvadeTarget = init; break;
				case 4: AIFDieEffect = init; break;
				case 9: AIFNotifyDeath = init; break;
				case 1: AIFAdjustExperience = init; break;
				case 3: AIFDestroy = init; break;
				case 6: AIFFly = init; break;
				case 18: DIFDuration = init; break;
				case 20: DIFIfGrounded = init; break;
				case 23: DIFWhileAlive = init; break;
				case 28: DIFWhileTargetNotInRange = init; break;
				case 21: DIFIfNotFlying = init; break;
				case 19: DIFIfFlying = init; break;
				case 22: DIFIfRandom = init; break;
				case 27: DIFWhileTargetInRange = init; break;
				default: return false;			}
			return true;
	}
	/// <summary>
	/// Uses the same ids as SetInitForward. A stored tick forward fully replaces the agent's Tick
	/// for that id, and its result is passed up as is, Running included.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
			switch(id)
			{
				case 13: ATFStop = tick; break;
				case 15: ATFWait = tick; break;
				case 12: ATFStartAnimation = tick; break;
				case 14: ATFStopFlying = tick; break;
				case 7: ATFFlyRandomDir = tick; break;
				case 5: ATFEvadeTarget = tick; break;
				case 4: ATFDieEffect = tick; break;
				case 9: ATFNotifyDeath = tick; break;
				case 1: ATFAdjustExperience = tick; break;
				case 3: ATFDestroy = tick; break;
				case 6: ATFFly = tick; break;
				case 18: DTFDuration = tick; break;
				case 20: DTFIfGrounded = tick; break;
				case 23: DTFWhileAlive = tick; break;
				case 28: DTFWhileTargetNotInRange = tick; break;
				case 21: DTFIfNotFlying = tick; break;
				case 19: DTFIfFlying = tick; break;
				case 22: DTFIfRandom = tick; break;
				case 27: DTFWhileTargetInRange = tick; break;
				default: return false;			}
			return true;
	}
	/// <summary>
	/// A stored reset forward replaces sender.ActiveAgent.Reset for that id inside ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
			switch(id)
			{
				case 13: ARFStop = reset; break;
				case 15: ARFWait = reset; break;
				case 12: ARFStartAnimation = reset; break;
				case 14: ARFStopFlying = reset; break;
				case 7: ARFFlyRandomDir = reset; break;
				case 5: ARFEvadeTarget = reset; break;
				case 4: ARFDieEffect = reset; break;
				case 9: ARFNotifyDeath = reset; break;
				case 1: ARFAdjustExperience = reset; break;
				case 3: ARFDestroy = reset; break;
				case 6: ARFFly = reset; break;
				case 18: DRFDuration = reset; break;
				case 20: DRFIfGrounded = reset; break;
				case 23: DRFWhileAlive = reset; break;
				case 28: DRFWhileTargetNotInRange = reset; break;
				case 21: DRFIfNotFlying = reset; break;
				case 19: DRFIfFlying = reset; break;
				case 22: DRFIfRandom = reset; break;
				case 27: DRFWhileTargetInRange = reset; break;
				default: return false;			}
			return true;
	}
	/// <summary>
	/// Passes each of the nineteen leaf ids, with the name used in the switch comments, to the base
	/// implementation; a null target is skipped.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 13, "StopAction");
			base.ReflectForwards(target, 15, "WaitAction");
			base.ReflectForwards(target, 12, "StartAnimationAction");
			base.ReflectForwards(target, 14, "StopFlyingAction");
			base.ReflectForwards(target, 7, "FlyRandomDirAction");
			base.ReflectForwards(target, 5, "EvadeTargetAction");
			base.ReflectForwards(target, 4, "DieEffectAction");
			base.ReflectForwards(target, 9, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 3, "DestroyAction");
			base.ReflectForwards(target, 6, "FlyAction");
			base.ReflectForwards(target, 18, "DurationDecorator");
			base.ReflectForwards(target, 20, "IfGroundedDecorator");
			base.ReflectForwards(target, 23, "WhileAliveDecorator");
			base.ReflectForwards(target, 28, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 21, "IfNotFlyingDecorator");
			base.ReflectForwards(target, 19, "IfFlyingDecorator");
			base.ReflectForwards(target, 22, "IfRandomDecorator");
			base.ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
		}
	}
	/// <summary>
	/// Passes all 57 forward fields by reference, together with target, to Resources.ClearDelegate,
	/// so the library can change any of them. The fields are handled one at a time in declaration
	/// order.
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
		Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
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
		Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
	}
	/// <summary>
	/// idx0, idx2, idx4 and idx12 hold the child position of the four sequence nodes and survive
	/// between ticks, so a sequence resumes at the child that returned Running. Each rstN is set
	/// when node N ticks and cleared by ResetN, so resets only go into nodes that ran since their
	/// last reset.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool rst1 = false;
	private int idx2 = 0;
	private bool rst2 = false;
	private bool rst3 = false;
	private int idx4 = 0;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	private bool rst10 = false;
	private bool rst11 = false;
	private int idx12 = 0;
	private bool rst12 = false;
	private bool rst13 = false;
	private bool rst14 = false;
	private bool rst15 = false;
	private bool rst16 = false;
	/// <summary>
	/// Root sequence: node 1 first, then the subtree in node 16. A child's Success moves idx0 on
	/// and returns Running, so the next child runs on the next Tick call, not now. After the second
	/// Success the sequence resets and succeeds. Any Failure resets the whole root and fails it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult r;
		switch(idx0)
		{
			case 0: r = Tick1(sender); break;
			case 1: r = Tick16(sender); break;
			// An idx0 outside 0..1 is treated as a finished sequence: the node resets and reports
			// Success.
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(r)
		{
			// Example: on tick A, Tick1 returns Success, idx0 becomes 1 and Running is returned.
			// On tick B, Tick16 returns Success, idx0 becomes 2, so Reset0 sets it back to 0 and
			// Success goes out.
			case Behave.Runtime.BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets both children whatever idx0 was; each child reset has its own rst guard, so a child
	/// that never ran is left alone.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset16(sender);
		rst0 = false;
	}
	/// <summary>
	/// Decorator node for leaf 23 (listed as WhileAliveDecorator) around node 2; the leaf's result
	/// picks the branch. Success ticks the child and ends with the child's result. Failure ends
	/// this node with Success, so the root moves on. Running also ticks the child, but a finished
	/// child is only reset, and this node stays Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult r = sender.TickAgent(23, init1, sender, "", 0);
		// Written to sender, not this, so the sender tree's LastTicked shows this decorator id.
		sender.LastTickedDecorator = 23;
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { switch (Tick2(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				// init1 is cleared only when the node stays Running, so the leaf's init forward
				// runs just on the first tick of each activation.
				init1 = false; return Behave.Runtime.BehaveResult.Running; 	}
			// Example: leaf 23 fails on the first tick. Reset1 resets the leaf and node 2, Tick0
			// receives Success and sets idx0 to 1, and the next Tick goes straight to ref16.
			case Behave.Runtime.BehaveResult.Failure: { Reset1(sender); return Behave.Runtime.BehaveResult.Success; 	}
			// While the leaf is still running, a child that ends is reset through Reset2 without
			// resetting leaf 23, so the next tick starts node 2 again from its first child.
			default: { switch (Tick2(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset2(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset2(sender); break;
				}
				init1 = false; return Behave.Runtime.BehaveResult.Running; 	}
		}
	}
	/// <summary>
	/// Restores init1 so the next activation passes init true, resets leaf 23 through the sender,
	/// then resets the child.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(23, sender, "", 0);
		Reset2(sender);
		rst1 = false;
	}
	/// <summary>
	/// Sequence of node 3 then node 11, advancing one child per tick as Tick0 does.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult r;
		switch(idx2)
		{
			case 0: r = Tick3(sender); break;
			case 1: r = Tick11(sender); break;
			default: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: idx2++; if (idx2 >= 2) { Reset2(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset11(sender);
		rst2 = false;
	}
	/// <summary>
	/// Decorator node for leaf 28 (WhileTargetNotInRangeDecorator) with float parameter 10, around
	/// the three-child sequence in node 4. It branches as Tick1 does.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Reset3 passes the same 10, so a forward sees the same float parameter on tick and on
		// reset.
		Behave.Runtime.BehaveResult r = sender.TickAgent(28, init3, sender, "", 10);
		sender.LastTickedDecorator = 28;
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { switch (Tick4(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init3 = false; return Behave.Runtime.BehaveResult.Running; 	}
			// A failing leaf 28 ends node 3 with Success, so Tick2 moves to node 11 on the next
			// tick.
			case Behave.Runtime.BehaveResult.Failure: { Reset3(sender); return Behave.Runtime.BehaveResult.Success; 	}
			default: { switch (Tick4(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset4(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset4(sender); break;
				}
				init3 = false; return Behave.Runtime.BehaveResult.Running; 	}
		}
	}
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(28, sender, "", 10);
		Reset4(sender);
		rst3 = false;
	}
	/// <summary>
	/// Sequence over nodes 5, 7 and 9. Since only one child can finish per tick, it needs at least
	/// three ticks to return Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult r;
		switch(idx4)
		{
			case 0: r = Tick5(sender); break;
			case 1: r = Tick7(sender); break;
			case 2: r = Tick9(sender); break;
			default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(r)
		{
			// Example: idx4 is 1 and Tick7 returns Success, so idx4 becomes 2 and Running is
			// returned; the next tick runs Tick9. A Success there makes idx4 3, which resets the
			// node and succeeds.
			case Behave.Runtime.BehaveResult.Success: idx4++; if (idx4 >= 3) { Reset4(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets all three children; only those whose rst flag is set do anything.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		Reset9(sender);
		rst4 = false;
	}
	/// <summary>
	/// Decorator node for leaf 21 (IfNotFlyingDecorator) around the subtree in node 6. A Failure
	/// from the leaf gives Success, so node 6 is skipped and the sequence goes on to node 7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult r = sender.TickAgent(21, init5, sender, "", 0);
		sender.LastTickedDecorator = 21;
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { switch (Tick6(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset5(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset5(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init5 = false; return Behave.Runtime.BehaveResult.Running; 	}
			case Behave.Runtime.BehaveResult.Failure: { Reset5(sender); return Behave.Runtime.BehaveResult.Success; 	}
			default: { switch (Tick6(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset6(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset6(sender); break;
				}
				init5 = false; return Behave.Runtime.BehaveResult.Running; 	}
		}
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(21, sender, "", 0);
		Reset6(sender);
		rst5 = false;
	}
	/// <summary>
	/// Ticks ref6 with the sender's current agent and data, and passes sender on as ref6's sender.
	/// Success or Failure resets ref6 before the result goes up; Running goes up unchanged.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult r = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { Reset6(sender); return Behave.Runtime.BehaveResult.Success; }
			case Behave.Runtime.BehaveResult.Failure: { Reset6(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Calls ref6.Reset, with the sender's current agent and data, only if node 6 ticked since its
	/// last reset.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}
	/// <summary>
	/// Decorator node for leaf 19 (IfFlyingDecorator) around the subtree in node 8, branching as
	/// Tick5 does.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult r = sender.TickAgent(19, init7, sender, "", 0);
		sender.LastTickedDecorator = 19;
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { switch (Tick8(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset7(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init7 = false; return Behave.Runtime.BehaveResult.Running; 	}
			case Behave.Runtime.BehaveResult.Failure: { Reset7(sender); return Behave.Runtime.BehaveResult.Success; 	}
			default: { switch (Tick8(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset8(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset8(sender); break;
				}
				init7 = false; return Behave.Runtime.BehaveResult.Running; 	}
		}
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(19, sender, "", 0);
		Reset8(sender);
		rst7 = false;
	}
	/// <summary>
	/// Same as Tick6, for ref8.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult r = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { Reset8(sender); return Behave.Runtime.BehaveResult.Success; }
			case Behave.Runtime.BehaveResult.Failure: { Reset8(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8) return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
	/// <summary>
	/// Decorator node for leaf 22 (IfRandomDecorator) with float parameter 0.1f, around action node
	/// 10; Reset9 passes the same 0.1f.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult r = sender.TickAgent(22, init9, sender, "", 0.1f);
		sender.LastTickedDecorator = 22;
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { switch (Tick10(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset9(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset9(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init9 = false; return Behave.Runtime.BehaveResult.Running; 	}
			case Behave.Runtime.BehaveResult.Failure: { Reset9(sender); return Behave.Runtime.BehaveResult.Success; 	}
			default: { switch (Tick10(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset10(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset10(sender); break;
				}
				init9 = false; return Behave.Runtime.BehaveResult.Running; 	}
		}
	}
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(22, sender, "", 0.1f);
		Reset10(sender);
		rst9 = false;
	}
	/// <summary>
	/// Action node for leaf 6 (FlyAction). init10 is false only while the leaf returns Running, so
	/// its init forward runs again after each finish. Success and Failure also reset the leaf
	/// through Reset10.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult r = sender.TickAgent(6, init10, sender, "", 0);
		sender.LastTickedAction = 6;
		init10 = !(r == Behave.Runtime.BehaveResult.Running);
		if (r == Behave.Runtime.BehaveResult.Success) { Reset10(sender); return Behave.Runtime.BehaveResult.Success; }
		if (r == Behave.Runtime.BehaveResult.Failure) { Reset10(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(6, sender, "", 0);
		rst10 = false;
	}
	/// <summary>
	/// Decorator node for leaf 27 (WhileTargetInRangeDecorator) with float parameter 10, around the
	/// sequence in node 12. A Failure from the leaf ends node 11 with Success, which also completes
	/// Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult r = sender.TickAgent(27, init11, sender, "", 10);
		sender.LastTickedDecorator = 27;
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { switch (Tick12(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset11(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset11(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init11 = false; return Behave.Runtime.BehaveResult.Running; 	}
			case Behave.Runtime.BehaveResult.Failure: { Reset11(sender); return Behave.Runtime.BehaveResult.Success; 	}
			default: { switch (Tick12(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset12(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset12(sender); break;
				}
				init11 = false; return Behave.Runtime.BehaveResult.Running; 	}
		}
	}
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(27, sender, "", 10);
		Reset12(sender);
		rst11 = false;
	}
	/// <summary>
	/// Sequence of action node 13 then decorator node 14, one child per tick as in Tick0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult r;
		switch(idx12)
		{
			case 0: r = Tick13(sender); break;
			case 1: r = Tick14(sender); break;
			default: Reset12(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: idx12++; if (idx12 >= 2) { Reset12(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure: Reset12(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12) return;
		idx12 = 0;
		Reset13(sender);
		Reset14(sender);
		rst12 = false;
	}
	/// <summary>
	/// Dispatches the same leaf 6 as Tick10 but keeps its own init13 flag, so the two nodes track
	/// their first tick separately.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult r = sender.TickAgent(6, init13, sender, "", 0);
		sender.LastTickedAction = 6;
		init13 = !(r == Behave.Runtime.BehaveResult.Running);
		if (r == Behave.Runtime.BehaveResult.Success) { Reset13(sender); return Behave.Runtime.BehaveResult.Success; }
		if (r == Behave.Runtime.BehaveResult.Failure) { Reset13(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13) return;
		init13 = true;
		sender.ResetAgent(6, sender, "", 0);
		rst13 = false;
	}
	/// <summary>
	/// Second node for leaf 19, with its own init14 flag, around the subtree in ref15; it branches
	/// as Tick7 does.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		Behave.Runtime.BehaveResult r = sender.TickAgent(19, init14, sender, "", 0);
		sender.LastTickedDecorator = 19;
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { switch (Tick15(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset14(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset14(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init14 = false; return Behave.Runtime.BehaveResult.Running; 	}
			case Behave.Runtime.BehaveResult.Failure: { Reset14(sender); return Behave.Runtime.BehaveResult.Success; 	}
			default: { switch (Tick15(sender)) {
				case Behave.Runtime.BehaveResult.Success: Reset15(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset15(sender); break;
				}
				init14 = false; return Behave.Runtime.BehaveResult.Running; 	}
		}
	}
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!rst14) return;
		init14 = true;
		sender.ResetAgent(19, sender, "", 0);
		Reset15(sender);
		rst14 = false;
	}
	/// <summary>
	/// Ticks ref15 the same way Tick6 ticks ref6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		Behave.Runtime.BehaveResult r = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { Reset15(sender); return Behave.Runtime.BehaveResult.Success; }
			case Behave.Runtime.BehaveResult.Failure: { Reset15(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset15(Behave.Runtime.Tree sender)
	{
		if (!rst15) return;
		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}
	/// <summary>
	/// Second child of the root, so it runs only after node 1 has returned Success; it ticks ref16
	/// the same way Tick6 ticks ref6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		Behave.Runtime.BehaveResult r = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success: { Reset16(sender); return Behave.Runtime.BehaveResult.Success; }
			case Behave.Runtime.BehaveResult.Failure: { Reset16(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Reset0 calls this even when node 1 failed; the rst16 guard leaves ref16 untouched unless it
	/// ticked.
	/// </summary>
	private void Reset16(Behave.Runtime.Tree sender)
	{
		if (!rst16) return;
		ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst16 = false;
	}
}

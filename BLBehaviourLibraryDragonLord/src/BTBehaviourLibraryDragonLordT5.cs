/*
 * Runs one fixed behaviour tree, written out as a hand-unrolled state machine. The top level is an
 * eight-step sequence: two of its steps are guarded by decorators, and every leaf reaches its
 * action or decorator handler by numeric id through TickAgent and ResetAgent. Handlers are
 * delegates stored per id by SetInitForward, SetTickForward and SetResetForward or through
 * ReflectForwards. When no tick or reset delegate is stored, the call falls back to the sender's
 * active agent. Tick wraps one pass from the root, and a Reset requested during that pass is
 * deferred until the pass ends. Each node keeps an init flag, which marks the first tick of a run,
 * and a reset flag, which skips resets of nodes not ticked since their last reset.
 */
using Behave.Runtime;
using System;
/// <summary>
/// Each tree node is a pair of private methods, TickN and ResetN, numbered by the component id
/// given to SetActiveComponent. Composite nodes call their children directly. Leaves go back
/// through sender.TickAgent and sender.ResetAgent, so the sending tree decides which handler
/// answers an id.
/// </summary>
public class BTBehaviourLibraryDragonLordT5 : Behave.Runtime.Tree
{
	/// <summary>
	/// The active fields are set at the start of Tick, Reset, TickAgent or ResetAgent so that
	/// handlers can read them through the matching public properties while that call runs.
	/// </summary>
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick and exposed as LastTickTime.
	/// </summary>
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true only while Tick is running; Reset checks it to decide whether to defer,
	/// and resetRequest records that a deferred reset is owed.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Holds the init argument of the TickAgent call in progress, exposed as TickInit so a handler
	/// can see whether this is the first tick of a run.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each action id has three delegates: AIF runs before the tick when init is true, ATF runs on
	/// every tick, and ARF runs on ResetAgent. A null ATF or ARF makes the call fall back to the
	/// agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFStopFlying;
	private Behave.Runtime.TickForward ATFStopFlying;
	private Behave.Runtime.ResetForward ARFStopFlying;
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
	/// <summary>
	/// The same three delegate roles for the two decorator ids, 27 and 25.
	/// </summary>
	private Behave.Runtime.TickForward DIFIfNotFlying;
	private Behave.Runtime.TickForward DTFIfNotFlying;
	private Behave.Runtime.ResetForward DRFIfNotFlying;
	private Behave.Runtime.TickForward DIFIfFlying;
	private Behave.Runtime.TickForward DTFIfFlying;
	private Behave.Runtime.ResetForward DRFIfFlying;
	/// <summary>
	/// idx0 is the position of the child the top sequence is on, from 0 to 7; rst0 is true when
	/// Tick0 has run since the last Reset0.
	/// </summary>
	private int idx0;
	private bool rst0;
	/// <summary>
	/// -1 marks that no component or agent call is in progress.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	/// <summary>
	/// Every initN starts true, so the first tick of each leaf or decorator passes init = true.
	/// Every rstN starts false, so a ResetN before any tick does nothing.
	/// </summary>
	private bool init1 = true;
	private bool rst1;
	private bool init2 = true;
	private bool rst2;
	private bool init3 = true;
	private bool rst3;
	private bool init4 = true;
	private bool rst4;
	/// <summary>
	/// Position within node 5's two-step sequence: 0 for the first step, 1 for the second.
	/// </summary>
	private int idx5;
	private bool rst5;
	private bool init6 = true;
	private bool rst6;
	private bool init7 = true;
	private bool rst7;
	private bool init8 = true;
	private bool rst8;
	private bool init9 = true;
	private bool rst9;
	private bool init10 = true;
	private bool rst10;
	private bool init11 = true;
	private bool rst11;
	private bool init12 = true;
	private bool rst12;
	/// <summary>
	/// Core.Init runs before the base Init binds the agent. With reflectAgent set, ReflectForwards
	/// is given the agent as its target.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT5(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		this.Init(agent);
		if(reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Defaults to reflecting forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT5(IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// Only runs Core.Init; no agent is passed to Init and no forwards are bound here.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT5()
	{
		Core.Init();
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
			this.activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
		}
	}
	/// <summary>
	/// Fixed value reported to the runtime; nothing in this class reads it.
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
	/// <summary>
	/// The setter writes both the typed field and lastTicked, so LastTicked holds whichever action
	/// or decorator id was set most recently. Example: Tick2 sets LastTickedDecorator to 27, then
	/// Tick3 sets LastTickedAction to 17, and LastTicked reads 17.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)this.lastTickedAction;
		}
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get
		{
			return (int)this.lastTickedDecorator;
		}
		// Mirrors the LastTickedAction setter: it also overwrites lastTicked.
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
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
			return "FLYING/DragonDeath";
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
			return 93;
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
	/// The setter discards its value, so the getter returns true whatever is assigned.
	/// </summary>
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
	/// Called on entry to every node, so ActiveComponent names the last node entered. After a
	/// nested call this is the innermost node, not the one that returned. Any reference tree left
	/// from earlier is dropped.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		this.activeReferenceTree = null;
	}
	/// <summary>
	/// Runs one pass from the root. The agent and data are visible through ActiveAgent and
	/// ActiveData only during the pass.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		// Records the time of the pass before any node runs, so handlers read this tick's time.
		this.lastTickTime = Resources.Time;
		Behave.Runtime.BehaveResult result = this.Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// A Reset called during the pass, for example from a handler, only set resetRequest. It
		// runs here, once tickActive is false, with the same agent, sender and data, and after the
		// pass's result was captured.
		if(this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Resets the tree, or defers itself when called while Tick is running.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if(this.tickActive)
		{
			this.resetRequest = true;
			return;
		}
		// Clearing the request first keeps a deferred reset from repeating on the next Tick.
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		// Reset0 does nothing unless Tick0 ran since the last reset; otherwise it cascades only
		// into nodes whose own rst flag is set.
		this.Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// The three typed trackers go back to Unknown; the lastTicked integer keeps its last
		// value.
		this.lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	/// <summary>
	/// Looks up the delegates stored for id and stores id, init and the parameters so handlers can
	/// read them as ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult behaveResult;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		Behave.Runtime.TickForward initForward = null;
		Behave.Runtime.TickForward tickForward = null;
		bool validID = true;
		// The ten ids here are the only ones the leaves of this tree pass.
		switch(id)
		{
		case 18:
			initForward = this.AIFStop;
			tickForward = this.ATFStop;
			break;
		case 17:
			initForward = this.AIFStartAnimation;
			tickForward = this.ATFStartAnimation;
			break;
		case 21:
			initForward = this.AIFWait;
			tickForward = this.ATFWait;
			break;
		case 19:
			initForward = this.AIFStopFlying;
			tickForward = this.ATFStopFlying;
			break;
		case 6:
			initForward = this.AIFDieEffect;
			tickForward = this.ATFDieEffect;
			break;
		case 14:
			initForward = this.AIFNotifyDeath;
			tickForward = this.ATFNotifyDeath;
			break;
		case 1:
			initForward = this.AIFAdjustExperience;
			tickForward = this.ATFAdjustExperience;
			break;
		case 5:
			initForward = this.AIFDestroy;
			tickForward = this.ATFDestroy;
			break;
		case 27:
			initForward = this.DIFIfNotFlying;
			tickForward = this.DTFIfNotFlying;
			break;
		case 25:
			initForward = this.DIFIfFlying;
			tickForward = this.DTFIfFlying;
			break;
		default:
			validID = false;
			break;
		}
		// Order of checks: an unknown id logs an error and fails. When init is true and the init
		// delegate returns Failure, the call fails without ticking. Otherwise the tick delegate's
		// result is returned, and a null tick delegate falls back to the agent even if an init
		// delegate ran. Example: id 21 with init true, an init delegate returning Success and no
		// tick delegate returns sender.ActiveAgent.Tick(sender).
		if(!validID)
		{
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			behaveResult = BehaveResult.Failure;
		}
		else if(init && initForward != null && initForward(sender) == BehaveResult.Failure)
		{
			behaveResult = BehaveResult.Failure;
		}
		else if(tickForward != null)
		{
			behaveResult = tickForward(sender);
		}
		else
		{
			// When sender is this tree, ActiveAgent is the agent stored by Tick, which is null
			// outside a Tick.
			behaveResult = sender.ActiveAgent.Tick(sender);
		}
		// The id and parameters are cleared after every outcome, including an invalid id.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		return behaveResult;
	}
	/// <summary>
	/// Unlike TickAgent, an unknown id logs nothing and goes to the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		Behave.Runtime.ResetForward resetForward = null;
		switch(id)
		{
		case 18:
			resetForward = this.ARFStop;
			break;
		case 17:
			resetForward = this.ARFStartAnimation;
			break;
		case 21:
			resetForward = this.ARFWait;
			break;
		case 19:
			resetForward = this.ARFStopFlying;
			break;
		case 6:
			resetForward = this.ARFDieEffect;
			break;
		case 14:
			resetForward = this.ARFNotifyDeath;
			break;
		case 1:
			resetForward = this.ARFAdjustExperience;
			break;
		case 5:
			resetForward = this.ARFDestroy;
			break;
		case 27:
			resetForward = this.DRFIfNotFlying;
			break;
		case 25:
			resetForward = this.DRFIfFlying;
			break;
		}
		// On this path only activeID is cleared; the string and float parameters keep their values
		// until the next TickAgent or ResetAgent sets them.
		if(resetForward != null)
		{
			resetForward(sender);
			this.activeID = -1;
			return;
		}
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
	}
	/// <summary>
	/// Returns false, storing nothing, for ids this tree never passes; it accepts the same ten ids
	/// as TickAgent.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case 18:
			this.AIFStop = init;
			break;
		case 17:
			this.AIFStartAnimation = init;
			break;
		case 21:
			this.AIFWait = init;
			break;
		case 19:
			this.AIFStopFlying = init;
			break;
		case 6:
			this.AIFDieEffect = init;
			break;
		case 14:
			this.AIFNotifyDeath = init;
			break;
		case 1:
			this.AIFAdjustExperience = init;
			break;
		case 5:
			this.AIFDestroy = init;
			break;
		case 27:
			this.DIFIfNotFlying = init;
			break;
		case 25:
			this.DIFIfFlying = init;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same id set and return rule as SetInitForward, for the per-tick delegate.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case 18:
			this.ATFStop = tick;
			break;
		case 17:
			this.ATFStartAnimation = tick;
			break;
		case 21:
			this.ATFWait = tick;
			break;
		case 19:
			this.ATFStopFlying = tick;
			break;
		case 6:
			this.ATFDieEffect = tick;
			break;
		case 14:
			this.ATFNotifyDeath = tick;
			break;
		case 1:
			this.ATFAdjustExperience = tick;
			break;
		case 5:
			this.ATFDestroy = tick;
			break;
		case 27:
			this.DTFIfNotFlying = tick;
			break;
		case 25:
			this.DTFIfFlying = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same id set and return rule as SetInitForward, for the reset delegate used by ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case 18:
			this.ARFStop = reset;
			break;
		case 17:
			this.ARFStartAnimation = reset;
			break;
		case 21:
			this.ARFWait = reset;
			break;
		case 19:
			this.ARFStopFlying = reset;
			break;
		case 6:
			this.ARFDieEffect = reset;
			break;
		case 14:
			this.ARFNotifyDeath = reset;
			break;
		case 1:
			this.ARFAdjustExperience = reset;
			break;
		case 5:
			this.ARFDestroy = reset;
			break;
		case 27:
			this.DRFIfNotFlying = reset;
			break;
		case 25:
			this.DRFIfFlying = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// A null target is ignored. Each call passes the base overload one id together with its
	/// handler name; the ten pairs match the ids TickAgent dispatches.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, 18, "StopAction");
			base.ReflectForwards(target, 17, "StartAnimationAction");
			base.ReflectForwards(target, 21, "WaitAction");
			base.ReflectForwards(target, 19, "StopFlyingAction");
			base.ReflectForwards(target, 6, "DieEffectAction");
			base.ReflectForwards(target, 14, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 5, "DestroyAction");
			base.ReflectForwards(target, 27, "IfNotFlyingDecorator");
			base.ReflectForwards(target, 25, "IfFlyingDecorator");
		}
	}
	/// <summary>
	/// Passes all thirty delegate fields by ref with the target to Resources.ClearDelegate, so that
	/// call can replace each stored field.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFIfFlying, target);
	}
	/// <summary>
	/// Top-level sequence. Children run in a fixed order, a Failure from any child fails and
	/// restarts the whole sequence, and Success comes after the eighth child succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent(0);
		Behave.Runtime.BehaveResult behaveResult;
		// Child map: 0 is the leaf for id 18, 1 the decorator 27 branch, 2 the decorator 25
		// branch, then ids 6, 14, 1, 21 and 5 in turn. An out-of-range index resets and counts as
		// Success.
		switch(this.idx0)
		{
		case 0:
			behaveResult = this.Tick1(sender);
			break;
		case 1:
			behaveResult = this.Tick2(sender);
			break;
		case 2:
			behaveResult = this.Tick4(sender);
			break;
		case 3:
			behaveResult = this.Tick8(sender);
			break;
		case 4:
			behaveResult = this.Tick9(sender);
			break;
		case 5:
			behaveResult = this.Tick10(sender);
			break;
		case 6:
			behaveResult = this.Tick11(sender);
			break;
		case 7:
			behaveResult = this.Tick12(sender);
			break;
		default:
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// On Success the index moves to the next child. Only after children 0 and 1 does Tick0
		// recurse to run the next child in the same pass; after later children it returns Running
		// and the next child starts on the next Tick.
		switch(behaveResult)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.idx0++;
			if(this.idx0 >= 8)
			{
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// Example: idx0 is 0 and node 1 succeeds, so idx0 becomes 1 and Tick0 recurses into
			// Tick2. If that succeeds, idx0 becomes 2 and Tick4 runs at once. If that succeeds
			// too, idx0 is 3 and the pass returns Running.
			if(this.idx0 - 1 == 0)
			{
				return this.Tick0(sender);
			}
			if(this.idx0 - 1 == 1)
			{
				return this.Tick0(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		// Failure resets every child ticked so far and sets idx0 to 0, so the next Tick starts
		// again at the id 18 leaf.
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running leaves idx0 unchanged, so the same child resumes next Tick.
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Guarded by rst0 so repeated resets do not call ResetAgent on children again.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(!this.rst0)
		{
			return;
		}
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset2(sender);
		this.Reset4(sender);
		this.Reset8(sender);
		this.Reset9(sender);
		this.Reset10(sender);
		this.Reset11(sender);
		this.Reset12(sender);
		this.rst0 = false;
	}
	/// <summary>
	/// Leaf for id 18 with an empty string and 0. init1 turns false while the leaf runs, so an init
	/// delegate fires only on the first tick of each run.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(18, this.init1, sender, string.Empty, 0f);
		// Recorded after the call, so LastTickedAction names this leaf even if the handler ticked
		// something else.
		sender.LastTickedAction = 18;
		this.init1 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if(behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Restores init1 and resets the id 18 handler only if this leaf was ticked since its last
	/// reset.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!this.rst1)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent(18, sender, string.Empty, 0f);
		this.rst1 = false;
	}
	/// <summary>
	/// Decorator id 27 guarding leaf node 3. Its own result decides whether the child runs.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(27, this.init2, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 27;
		switch(behaveResult)
		{
		// Decorator Success ticks the child and passes the child's Success or Failure up,
		// resetting both. While the child runs, init2 stays false.
		case Behave.Runtime.BehaveResult.Success:
			switch(this.Tick3(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				this.init2 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		// Decorator Failure makes the node return Success, so the branch is skipped without
		// failing the top sequence.
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// A Running decorator still ticks the child. If the child finishes, only the child resets
		// and the node stays Running, so the child can start again next Tick while the decorator
		// keeps running.
		switch(this.Tick3(sender))
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset3(sender);
			break;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset3(sender);
			break;
		}
		this.init2 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets the decorator handler, then its child node 3.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!this.rst2)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent(27, sender, string.Empty, 0f);
		this.Reset3(sender);
		this.rst2 = false;
	}
	/// <summary>
	/// Leaf for id 17 with the string "Death". Reset3 passes the same string to ResetAgent.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(17, this.init3, sender, "Death", 0f);
		sender.LastTickedAction = 17;
		this.init3 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if(behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!this.rst3)
		{
			return;
		}
		this.init3 = true;
		sender.ResetAgent(17, sender, "Death", 0f);
		this.rst3 = false;
	}
	/// <summary>
	/// Decorator id 25 guarding sequence node 5, with the same result rules as Tick2: Failure skips
	/// the branch with Success, and Running keeps ticking the child.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent(4);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(25, this.init4, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 25;
		switch(behaveResult)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch(this.Tick5(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				this.init4 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(this.Tick5(sender))
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset5(sender);
			break;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset5(sender);
			break;
		}
		this.init4 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets the decorator handler, then the whole sequence under it.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(!this.rst4)
		{
			return;
		}
		this.init4 = true;
		sender.ResetAgent(25, sender, string.Empty, 0f);
		this.Reset5(sender);
		this.rst4 = false;
	}
	/// <summary>
	/// Two-step sequence: the id 19 leaf, then the id 17 leaf with "Fly death". Failure of either
	/// step resets both and fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		this.rst5 = true;
		this.SetActiveComponent(5);
		Behave.Runtime.BehaveResult behaveResult;
		switch(this.idx5)
		{
		case 0:
			behaveResult = this.Tick6(sender);
			break;
		case 1:
			behaveResult = this.Tick7(sender);
			break;
		default:
			this.Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(behaveResult)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.idx5++;
			if(this.idx5 >= 2)
			{
				this.Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// After the first step succeeds, idx5 is 1 and Tick5 recurses, so the second step
			// starts in the same pass. Example: both steps succeed at once, idx5 reaches 2, and
			// Tick5 resets and returns Success.
			if(this.idx5 - 1 == 0)
			{
				return this.Tick5(sender);
			}
			if(this.idx5 - 1 == 1)
			{
				return this.Tick5(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Sets idx5 to 0 and resets both steps, each guarded by its own rst flag.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(!this.rst5)
		{
			return;
		}
		this.idx5 = 0;
		this.Reset6(sender);
		this.Reset7(sender);
		this.rst5 = false;
	}
	/// <summary>
	/// Leaf for id 19, the first step of sequence 5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		this.rst6 = true;
		this.SetActiveComponent(6);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(19, this.init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 19;
		this.init6 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if(behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(!this.rst6)
		{
			return;
		}
		this.init6 = true;
		sender.ResetAgent(19, sender, string.Empty, 0f);
		this.rst6 = false;
	}
	/// <summary>
	/// Leaf for id 17 again, now with "Fly death". It has its own init7 and rst7 flags, so it
	/// shares no init state with node 3.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		this.rst7 = true;
		this.SetActiveComponent(7);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(17, this.init7, sender, "Fly death", 0f);
		sender.LastTickedAction = 17;
		this.init7 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if(behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Passes "Fly death" to ResetAgent, matching the string used when ticking.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(!this.rst7)
		{
			return;
		}
		this.init7 = true;
		sender.ResetAgent(17, sender, "Fly death", 0f);
		this.rst7 = false;
	}
	/// <summary>
	/// Leaf for id 6. As the fourth child of the top sequence, it is reached on the Tick after the
	/// decorator 25 branch finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		this.rst8 = true;
		this.SetActiveComponent(8);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(6, this.init8, sender, string.Empty, 0f);
		sender.LastTickedAction = 6;
		this.init8 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if(behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(!this.rst8)
		{
			return;
		}
		this.init8 = true;
		sender.ResetAgent(6, sender, string.Empty, 0f);
		this.rst8 = false;
	}
	/// <summary>
	/// Leaf for id 14, the fifth top-level child. Each of the later children starts one Tick after
	/// the one before it succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		this.rst9 = true;
		this.SetActiveComponent(9);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(14, this.init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 14;
		this.init9 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if(behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(!this.rst9)
		{
			return;
		}
		this.init9 = true;
		sender.ResetAgent(14, sender, string.Empty, 0f);
		this.rst9 = false;
	}
	/// <summary>
	/// Leaf for id 1, the sixth top-level child.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		this.rst10 = true;
		this.SetActiveComponent(10);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(1, this.init10, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
		this.init10 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if(behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(!this.rst10)
		{
			return;
		}
		this.init10 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f);
		this.rst10 = false;
	}
	/// <summary>
	/// Leaf for id 21, the only one given a float parameter: 5 is passed both here and in Reset11,
	/// and a handler reads it as ActiveFloatParameter.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		this.rst11 = true;
		this.SetActiveComponent(11);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(21, this.init11, sender, string.Empty, 5f);
		sender.LastTickedAction = 21;
		this.init11 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if(behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if(!this.rst11)
		{
			return;
		}
		this.init11 = true;
		sender.ResetAgent(21, sender, string.Empty, 5f);
		this.rst11 = false;
	}
	/// <summary>
	/// Leaf for id 5, the last child. Its Success takes idx0 to 8, so Tick0 resets the whole tree
	/// and returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		this.rst12 = true;
		this.SetActiveComponent(12);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(5, this.init12, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
		this.init12 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if(behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset12(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets the id 5 handler and sets init12 to true, so a later run of the tree starts this leaf
	/// with init set again.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if(!this.rst12)
		{
			return;
		}
		this.init12 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		this.rst12 = false;
	}
}

/*
 * Drives a fixed behaviour tree for one agent: a root node over two sequences. One sequence plays
 * a walk animation and then seeks a target; the other stops, picks one of two attack animations by
 * priority, attacks and waits. Tick and Reset wrap each pass with the agent, data and time, and
 * each TickN/ResetN pair keeps its own child index and flags between calls, so a Running child
 * resumes on the next Tick. Action leaves go through sender.TickAgent and sender.ResetAgent. Those
 * run a delegate registered by id through the Set...Forward methods or ReflectForwards, and
 * otherwise fall back to the agent's own typed methods. A Reset requested while a tick is running
 * is put off until the tick returns.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryT35 : Tree
{
	// Tick Info
	private int activeComponent = -1;
	/// <summary>
	/// Id of the action being run inside TickAgent or ResetAgent. It is -1 outside those calls and
	/// is set back to -1 when they end.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Parameters handed to the current action call and readable through ActiveStringParameter and
	/// ActiveFloatParameter while it runs, e.g. "walk" for the walk leaf or 3 for the seek leaf;
	/// TickAgent clears them afterwards.
	/// </summary>
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter = 0;
	/// <summary>
	/// Set by callers through ActiveContext; Reset puts it back to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	/// <summary>
	/// Agent and data are set only for the span of Tick or Reset and go back to null afterwards, so
	/// ActiveAgent and ActiveData read null outside a pass.
	/// </summary>
	private IAgent activeAgent = null;
	private object activeData = null;
	private Tree activeReferenceTree = null;
	/// <summary>
	/// Taken from Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime = 0f;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was set last.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it to put itself off.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset call made during a tick; Tick then performs that reset after the pass ends.
	/// </summary>
	private bool resetRequest = false;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	// Tree State
	private bool init = true;
	// Delegates
	TickForward AIFStop;
	/// <summary>
	/// Each action has three delegates: the AIF one runs when a leaf ticks with init true, the ATF
	/// one on every tick, and the ARF one on reset. Each stays null until set, and while it is
	/// null, TickAgent or ResetAgent falls back to the agent's typed methods.
	/// </summary>
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;

	#region LifeCycle
	/// <summary>
	/// Core.Init runs before Init(agent). With reflectAgent true, the agent is passed to
	/// ReflectForwards, which pairs each action id with a method name stem.
	/// </summary>
	internal BTBehaviourLibraryT35(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		if (resetRequest) { ; }
		Init(agent);
		if (reflectAgent) { ReflectForwards(agent); } // Reflects AgentMethod to Action
	}
	internal BTBehaviourLibraryT35(IAgent agent) : this(agent, true) { }
	/// <summary>
	/// An agent of this type is not reflected. With no delegates set, TickAgent and ResetAgent call
	/// its typed Init, Tick and Reset methods directly after a type check.
	/// </summary>
	internal BTBehaviourLibraryT35(BABehaviourLibrary_BehaviourImpl agent) : this((IAgent)agent, false) { return; }
	/// <summary>
	/// Creates the tree without an agent or delegates; Init(agent) is not called here.
	/// </summary>
	internal BTBehaviourLibraryT35()
	{
		Behave.Runtime.Core.Init();
	}
	#endregion

	#region Interface
	/// <summary>
	/// The enum whose values are the action ids that TickAgent switches on.
	/// </summary>
	public override Type LibraryActions
	{ get { return typeof(BLBehaviourLibrary.ActionType); } }
	public override bool TickActive
	{ get { return tickActive; } }
	public override int ActiveContext
	{ get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
	public override float Frequency
	{ get { return 1f; } }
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
	/// Setting the action also overwrites lastTicked with the same id. The action leaves below set
	/// it after every TickAgent call, e.g. 27 after a StartAnimation leaf.
	/// </summary>
	public override int LastTickedAction
	{ get { return (int)lastTickedAction;
		} set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; 
		lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator
	{ get { return (int)lastTickedDecorator;
		} set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; 
		lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime
	{ get { return lastTickTime; } }
	public override string Name
	{ get { return "MOB/SpiderChase"; } }
	public override string ToString()
	{ return Name; }

	#region Debug
	public override int ActiveComponent
	{ get { return activeComponent; } }
	public override bool TickInit
	{ get { return init; } }
	public override Tree ActiveReferenceTree
	{ get { return activeReferenceTree; } }
	public override int DataSize
	{ get { return 81; } }
	/// <summary>
	/// Debug is reported unavailable, and AssetData returns null.
	/// </summary>
	public override bool DebugAvailable
	{ get { return false; } }
	public override byte[] AssetData
	{ get { return null; } }
	#endregion
	#region Plugin
	/// <summary>
	/// Always reports plugged; assignments are ignored.
	/// </summary>
	public override bool Plugged
	{ get { return true; }
		set { } }
	/// <summary>
	/// Records which node method is running (0 to 10, matching the TickN suffix) and clears the
	/// reference tree on each call.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	#endregion
	#endregion

	#region Core
	/// <summary>
	/// Order matters here. The agent, data and time are set before Tick0 so actions can read them.
	/// tickActive is cleared before the put-off reset, so that Reset runs instead of flagging
	/// itself again. The result is whatever the root node returns for this pass.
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
		// A Reset called from inside an action during Tick0 is carried out here once the pass has
		// finished, with the same agent and data.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}
	/// <summary>
	/// While a tick is running this only flags the request and returns. Otherwise it resets the
	/// node tree from the root with the given agent and data, then clears the last-ticked ids and
	/// the context.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive) { resetRequest = true; return; }
		resetRequest = false;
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
	/// Runs one action by id. When init is true, the init delegate runs first, or the agent's typed
	/// Init method if there is no delegate; a Failure there ends the call with Failure and skips
	/// the tick. If neither exists, no init step runs. The tick then uses the tick delegate, the
	/// typed Tick method or the agent's generic Tick, in that order. Unknown ids log an error and
	/// fail. Example: id 27 with "walk" exposes that string through ActiveStringParameter during
	/// the call.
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
			case 24: // SeekTarget
				if (init)
				{
					if (AIFSeekTarget != null)
					{
						if (AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					} 
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					};
				}
				if (ATFSeekTarget != null)
				{ result = ATFSeekTarget(sender); break; } 
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{ result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender); break; }
				else
				{ result = sender.ActiveAgent.Tick(sender); break; }
			case 27: // StartAnimation
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					} 
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					};
				}
				if (ATFStartAnimation != null)
				{ result = ATFStartAnimation(sender); break; } 
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{ result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender); break; }
				else
				{ result = sender.ActiveAgent.Tick(sender); break; }
			case 29: // Stop
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					} 
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					};
				}
				if (ATFStop != null)
				{ result = ATFStop(sender); break; } 
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{ result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender); break; }
				else
				{ result = sender.ActiveAgent.Tick(sender); break; }
			case 34: // Wait
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					} 
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					};
				}
				if (ATFWait != null)
				{ result = ATFWait(sender); break; } 
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{ result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender); break; }
				else
				{ result = sender.ActiveAgent.Tick(sender); break; }
			case 3: // Attack
				if (init)
				{
					if (AIFAttack != null)
					{
						if (AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					} 
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					};
				}
				if (ATFAttack != null)
				{ result = ATFAttack(sender); break; } 
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{ result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender); break; }
				else
				{ result = sender.ActiveAgent.Tick(sender); break; }
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}
		// Clears the per-call values so they describe an action only while it runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0; return result;
	}
	/// <summary>
	/// Resets one action by id. A registered reset delegate runs and returns at once, so the
	/// agent's generic Reset is skipped in that case. Otherwise the typed Reset method runs when
	/// the agent has one, and the generic Reset follows. An id with no case goes straight to the
	/// generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 24: // SeekTarget
				if (ARFSeekTarget != null)
				{ ARFSeekTarget(sender); activeID = -1; return; } 
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{ ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender); }
				break;
			case 27: // StartAnimation
				if (ARFStartAnimation != null)
				{ ARFStartAnimation(sender); activeID = -1; return; } 
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{ ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender); }
				break;
			case 29: // Stop
				if (ARFStop != null)
				{ ARFStop(sender); activeID = -1; return; } 
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{ ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender); }
				break;
			case 34: // Wait
				if (ARFWait != null)
				{ ARFWait(sender); activeID = -1; return; } 
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{ ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender); }
				break;
			case 3: // Attack
				if (ARFAttack != null)
				{ ARFAttack(sender); activeID = -1; return; } 
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{ ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender); }
				break;
		}
		sender.ActiveAgent.Reset(sender); // reflected action may not have terminated
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0; 
	}
	/// <summary>
	/// Stores the delegate for one of the five known ids and returns true. Any other id returns
	/// false and changes nothing. Passing null empties the slot and sends TickAgent back to the
	/// typed-method fallback.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{ switch (id)
		{
			case 24: // SeekTarget
				AIFSeekTarget = init; break;
			case 27: // StartAnimation
				AIFStartAnimation = init; break;
			case 29: // Stop
				AIFStop = init; break;
			case 34: // Wait
				AIFWait = init; break;
			case 3: // Attack
				AIFAttack = init; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Uses the same id mapping as SetInitForward, for the delegate TickAgent calls on every tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{ switch (id)
		{
			case 24: // SeekTarget
				ATFSeekTarget = tick; break;
			case 27: // StartAnimation
				ATFStartAnimation = tick; break;
			case 29: // Stop
				ATFStop = tick; break;
			case 34: // Wait
				ATFWait = tick; break;
			case 3: // Attack
				ATFAttack = tick; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Uses the same id mapping, for the delegate ResetAgent calls in place of the agent's reset
	/// methods.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{ switch (id)
		{
			case 24: // SeekTarget
				ARFSeekTarget = reset; break;
			case 27: // StartAnimation
				ARFStartAnimation = reset; break;
			case 29: // Stop
				ARFStop = reset; break;
			case 34: // Wait
				ARFWait = reset; break;
			case 3: // Attack
				ARFAttack = reset; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Does nothing for null. Otherwise it passes each of the five action ids with a method name
	/// stem to the overload that takes an id and a name.
	/// </summary>
	public override void ReflectForwards(object target)
	{ if (target != null) {
		ReflectForwards(target, 29, "StopAction");
		ReflectForwards(target, 34, "WaitAction");
		ReflectForwards(target, 27, "StartAnimationAction");
		ReflectForwards(target, 24, "SeekTargetAction");
		ReflectForwards(target, 3, "AttackAction");
		} }
	/// <summary>
	/// Passes each of the fifteen delegate fields, with target, to Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{ Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
	}
	#endregion

	#region Execution
	#region Selector : Node-1
	int idx0 = 0;
	bool rst0 = false;
	/// <summary>
	/// Root node. Child 0 is the attack sequence and child 1 the chase sequence. A Success advances
	/// idx0 and returns Running, so the next child starts on the next Tick. A Success of the last
	/// child resets the node and returns Success, and a Failure from either child resets it and
	/// returns Failure. Example: SequenceAttack succeeds, idx0 becomes 1 and the pass ends Running;
	/// on the next pass SequenceChase runs.
	/// </summary>
	BehaveResult Tick0(Tree sender) // Selector
	{
		// Marks the node as touched so Reset0 has work to do; each ResetN returns early for a node
		// not ticked since its last reset.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0)
		{
			case 0: result = Tick1(sender); break; // SequenceAttack
			case 1: result = Tick4(sender); break; // SequenceChase
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
				else if (idx0 - 1 == 1) { return Tick0(sender); }
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			case BehaveResult.Running: return BehaveResult.Running;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// The rst0 guard means resetting an untouched subtree calls no ResetAgent. Otherwise it resets
	/// both children, which in turn reset their leaves.
	/// </summary>
	void Reset0(Tree sender)
	{ if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender); // SequenceAttack
		Reset4(sender); // SequenceChase
		rst0 = false;
	}
	#endregion
	#region Sequence : Node-2
	int idx1 = 0;
	bool rst1 = false;
	/// <summary>
	/// Sequence of the walk animation, then the seek. A child Success advances idx1 and returns
	/// Running, so the seek leaf starts on the following Tick. A Failure resets both leaves and
	/// fails the sequence.
	/// </summary>
	BehaveResult Tick1(Tree sender) // Sequence
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
			case 0: result = Tick2(sender); break; // Walk
			case 1: result = Tick3(sender); break; // Attack2
			default: Reset1(sender); return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				idx1++; if (idx1 >= 2) { Reset1(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			case BehaveResult.Running: return BehaveResult.Running;
			default: return BehaveResult.Running;
		}
	}
	void Reset1(Tree sender)
	{ if (!rst1) { return; }
		idx1 = 0;
		Reset2(sender); // Walk
		Reset3(sender); // Attack2
		rst1 = false;
	}
	#endregion
	#region Action : Node-3
	bool init2 = true;
	bool rst2 = false;
	/// <summary>
	/// Action leaf for StartAnimation (id 27) with "walk". On Success or Failure the leaf resets,
	/// which calls ResetAgent and sets init2 back to true for the next run.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Calls go through sender, so the tree passed in receives TickAgent, and its agent and
		// delegates decide the result.
		BehaveResult result = sender.TickAgent(27, init2, sender, "walk", 0f);
		sender.LastTickedAction = 27;
		// Example: Running on the first tick makes init2 false, so the second tick calls TickAgent
		// with init false and skips the init step.
		init2 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset2(Tree sender)
	{ if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(27, sender, "walk", 0f); // StartAnimation
		rst2 = false;
	}
	#endregion
	#region Action : Node-4
	bool init3 = true;
	bool rst3 = false;
	/// <summary>
	/// Action leaf for SeekTarget (id 24) with float parameter 3 and an empty string; it follows
	/// the same init and reset pattern as Tick2.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(24, init3, sender, string.Empty, 3f);
		sender.LastTickedAction = 24;
		init3 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset3(Tree sender)
	{ if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(24, sender, string.Empty, 3f); // SeekTarget
		rst3 = false;
	}
	#endregion
	#region Sequence : Node-5
	int idx4 = 0;
	bool rst4 = false;
	/// <summary>
	/// Chase sequence of four children: Stop, a priority choice of attack animation, Attack and
	/// Wait. After a Success of child 0 or 2 the method calls itself, so the next child starts in
	/// the same pass; after child 1 the pass ends Running. Trace: Stop succeeds, idx4 becomes 1 and
	/// the priority node runs at once. It returns Running and later Success, idx4 becomes 2 and the
	/// pass ends. Next pass Attack succeeds, idx4 becomes 3 and Wait runs at once. When Wait
	/// succeeds, idx4 reaches 4 and the sequence resets and succeeds.
	/// </summary>
	BehaveResult Tick4(Tree sender) // Sequence
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch (idx4)
		{
			case 0: result = Tick5(sender); break; // Seek
			case 1: result = Tick6(sender); break; // SelectByPriority
			case 2: result = Tick9(sender); break; // Attack
			case 3: result = Tick10(sender); break; // Wait
			default: Reset4(sender); return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				idx4++; if (idx4 >= 4) { Reset4(sender); return BehaveResult.Success; }
				else if (idx4 - 1 == 0) { return Tick4(sender); }
				else if (idx4 - 1 == 2) { return Tick4(sender); }
				else if (idx4 - 1 == 3) { return Tick4(sender); }
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
			case BehaveResult.Running: return BehaveResult.Running;
			default: return BehaveResult.Running;
		}
	}
	void Reset4(Tree sender)
	{ if (!rst4) { return; }
		idx4 = 0;
		Reset5(sender); // Seek
		Reset6(sender); // SelectByPriority
		Reset9(sender); // Attack
		Reset10(sender); // Wait
		rst4 = false;
	}
	#endregion
	#region Action : Node-6
	bool init5 = true;
	bool rst5 = false;
	/// <summary>
	/// Action leaf for Stop (id 29) with no parameters.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(29, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		init5 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset5(Tree sender)
	{ if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent(29, sender, string.Empty, 0f); // Stop
		rst5 = false;
	}
	#endregion
	#region Priority : Node-7
	bool init6 = true;
	int idx6 = 0;
	bool rst6 = false;
	/// <summary>
	/// Priority node. On its first tick it calls the agent's SelectTopPriority with the array {0,
	/// 1, 0, 1}. PriorityOutput1 maps to the attack1 leaf (idx6 7) and PriorityOutput2 to the
	/// attack2 leaf (idx6 8); any other answer fails at once. While the chosen leaf is Running,
	/// init6 stays false, so the same leaf resumes without asking again. Success or Failure resets
	/// the node, so the next run chooses afresh.
	/// </summary>
	BehaveResult Tick6(Tree sender) // Priority
	{
		rst6 = true;
		SetActiveComponent(6);
		if (init6)
		{
			switch((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 0, 1}))
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput1: idx6 = 7; break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput2: idx6 = 8; break;
				// These early returns leave rst6 set without a reset, so Reset6 still runs when a
				// parent resets.
				case BLBehaviourLibrary.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		// Starts as Failure, so an idx6 other than 7 or 8 fails the node.
		BehaveResult result = BehaveResult.Failure;
		switch (idx6)
		{
			case 7: // PriorityAttack1
				result = Tick7(sender);
				break;
			case 8: // PriorityAttack2
				result = Tick8(sender);
				break;
			default: break;
		}
		switch(result)
		{
			case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
			case BehaveResult.Running: init6 = false; return BehaveResult.Running;
			default: return BehaveResult.Failure;
		}
	}
	void Reset6(Tree sender)
	{ if (!rst6) { return; }
		init6 = true;
		idx6 = 0;
		Reset7(sender); // PriorityAttack1
		Reset8(sender); // PriorityAttack2
		rst6 = false;
	}
	#endregion
	#region Action : Node-8
	bool init7 = true;
	bool rst7 = false;
	/// <summary>
	/// Action leaf for StartAnimation (id 27) with "attack1", chosen by PriorityOutput1.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(27, init7, sender, "attack1", 0f);
		sender.LastTickedAction = 27;
		init7 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset7(Tree sender)
	{ if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent(27, sender, "attack1", 0f); // StartAnimation
		rst7 = false;
	}
	#endregion
	#region Action : Node-9
	bool init8 = true;
	bool rst8 = false;
	/// <summary>
	/// Action leaf for StartAnimation (id 27) with "attack2", chosen by PriorityOutput2.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(27, init8, sender, "attack2", 0f);
		sender.LastTickedAction = 27;
		init8 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset8(Tree sender)
	{ if (!rst8) { return; }
		init8 = true;
		sender.ResetAgent(27, sender, "attack2", 0f); // StartAnimation
		rst8 = false;
	}
	#endregion
	#region Action : Node-10
	bool init9 = true;
	bool rst9 = false;
	/// <summary>
	/// Action leaf for Attack (id 3) with no parameters.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(3, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 3;
		init9 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset9(Tree sender)
	{ if (!rst9) { return; }
		init9 = true;
		sender.ResetAgent(3, sender, string.Empty, 0f); // Attack
		rst9 = false;
	}
	#endregion
	#region Action : Node-11
	bool init10 = true;
	bool rst10 = false;
	/// <summary>
	/// Action leaf for Wait (id 34) with float parameter 0.1; the same value is passed on reset.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(34, init10, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 34;
		init10 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset10(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset10(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset10(Tree sender)
	{ if (!rst10) { return; }
		init10 = true;
		sender.ResetAgent(34, sender, string.Empty, 0.1f); // Wait
		rst10 = false;
	}
	#endregion
	#endregion
}

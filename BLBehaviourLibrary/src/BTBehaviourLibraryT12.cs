/*
 * Runs a two-step behaviour tree: it first starts an animation with the parameter "walk" and then
 * evades a target, finishing only when both steps have succeeded. Tick records the agent and data,
 * then calls Tick0, which moves through its children with the index idx0. Tick1 and Tick2 each run
 * their action through sender.TickAgent. TickAgent calls a registered delegate if one is set;
 * otherwise it calls the matching method of a BABehaviourLibrary_BehaviourImpl agent, or else the
 * agent's generic Tick. The rst flags and the init1/init2 flags hold each step's state between
 * ticks, so a Running action carries on at the next tick instead of starting again.
 */
using System;
using Behave.Runtime;
using ContextType = BLBehaviourLibrary.ContextType;
using ActionType = BLBehaviourLibrary.ActionType;
using DecoratorType = BLBehaviourLibrary.DecoratorType;

public class BTBehaviourLibraryT12 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// -1 means no component is active; SetActiveComponent sets it to the tree node being ticked
	/// and clears the reference tree.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private ContextType activeContext = ContextType.Unknown;
	private ActionType lastTickedAction = ActionType.Unknown;
	private DecoratorType lastTickedDecorator = DecoratorType.Unknown;
	/// <summary>
	/// While true, the next tick of that child passes init=true to TickAgent; it turns false only
	/// while the action keeps returning Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	/// <summary>
	/// Only initialises Core; no agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryT12() : base()
	{
		Core.Init();
	}
	
	public override Type LibraryActions { get { return typeof(ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (ContextType)value; } }
	public override float Frequency { get { return 1.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting the last action also overwrites lastTicked, so LastTicked reports whichever action
	/// or decorator was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "MOB/GoblinEvade"; } }
	public override string ToString() { return this.Name; }
	public override int ActiveComponent { get { return this.activeComponent; } }
	public override bool TickInit { get { return this.init; } }
	public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
	public override int DataSize { get { return 46; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }
	private void SetActiveComponent(int id) { this.activeComponent = id; this.activeReferenceTree = null; }
	/// <summary>
	/// Binds the agent through Init, then, if asked, looks up forward delegates on the agent
	/// object.
	/// </summary>
	internal BTBehaviourLibraryT12(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init();
		if(this.resetRequest) { }
		this.Init(agent);
		if(reflectAgent) { ReflectForwards(agent); }
	}
	
	internal BTBehaviourLibraryT12(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Reflection is skipped for this agent type; TickAgent and ResetAgent reach its
	/// Init/Tick/Reset methods through type checks instead.
	/// </summary>
	internal BTBehaviourLibraryT12(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
	{
	}
	
	/// <summary>
	/// ActiveAgent and ActiveData are only valid while Tick0 runs and are cleared afterwards. A
	/// Reset asked for during the tick runs here, after that state is cleared.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		if(this.resetRequest) { Reset(agent, sender, data); }
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A Reset during a tick is deferred: it only sets resetRequest, and Tick performs it once
		// Tick0 has returned.
		if(this.tickActive) { this.resetRequest = true; return; }
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.lastTickedAction = ActionType.Unknown;
		this.lastTickedDecorator = DecoratorType.Unknown;
		this.activeContext = ContextType.Unknown;
	}
	
	/// <summary>
	/// When init is true, the init hook runs first, and a Failure there ends the call with Failure
	/// without ticking the action. The id, string and float parameters are visible through the
	/// Active* properties only for the length of this call. An unknown id logs an error and returns
	/// Failure.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult l_result = BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch((ActionType)id)
		{
			case ActionType.StartAnimation:
				// The init step falls back to the agent only when it is a
				// BABehaviourLibrary_BehaviourImpl; for any other agent, no init is done.
				if(init) { if(AIFStartAnimation != null) { if(AIFStartAnimation(sender) == BehaveResult.Failure) { l_result = BehaveResult.Failure; break; } } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure){ l_result = BehaveResult.Failure; break; } }
				// Tick order: the delegate, then the typed agent method, then the agent's generic
				// Tick.
				if(ATFStartAnimation != null) { l_result = ATFStartAnimation(sender); }	else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { l_result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender); } else { l_result = sender.ActiveAgent.Tick(sender); } break;
			case ActionType.EvadeTarget:
				if(init) { if(AIFEvadeTarget != null) { if(AIFEvadeTarget(sender) == BehaveResult.Failure) { l_result = BehaveResult.Failure; break; } } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure){ l_result = BehaveResult.Failure; break; } }
				if(ATFEvadeTarget != null) { l_result = ATFEvadeTarget(sender); }	else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { l_result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender); } else { l_result = sender.ActiveAgent.Tick(sender); } break;
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); l_result = BehaveResult.Failure; break;
		}
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0;
		return l_result;
	}
	
	/// <summary>
	/// If a reset delegate is set, it is the only reset done and the call returns at once.
	/// Otherwise the typed agent reset, if any, runs, and then sender.ActiveAgent.Reset always
	/// runs, including for ids with no case.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch((ActionType)id)
		{
			case ActionType.StartAnimation:
				if(ARFStartAnimation != null) {  ARFStartAnimation(sender); this.activeID = -1; return ; }
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender); } break;
			case ActionType.EvadeTarget:
				if(ARFEvadeTarget != null) {  ARFEvadeTarget(sender); this.activeID = -1; return ; }
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender); } break;
		}
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Returns false for ids other than the two actions. Assigning null brings back the fallback to
	/// the agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch((ActionType)id)
		{
			case ActionType.StartAnimation: AIFStartAnimation = init; break;
			case ActionType.EvadeTarget: AIFEvadeTarget = init; break;
			default: return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch((ActionType)id)
		{
			case ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
			default: return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch((ActionType)id)
		{
			case ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Does nothing on a null target.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 11, "EvadeTargetAction");
		}
	}
	
	/// <summary>
	/// Clears each of the six delegates with respect to the given target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
	}
	
	/// <summary>
	/// This is a sequence. For example, if StartAnimation succeeds, idx0 becomes 1 and Running is
	/// returned; EvadeTarget is then ticked on the next call. When it succeeds, idx0 reaches 2, the
	/// sequence resets and Success is returned. A Failure from either child resets the whole
	/// sequence.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marks the sequence as having state, so that Reset0 has work to do.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult l_result;
		switch(idx0)
		{
			case 0: l_result = Tick1(sender); break;
			case 1: l_result = Tick2(sender); break;
			// An index outside 0..1 resets the sequence and counts as Success.
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch(l_result)
		{
			case BehaveResult.Success: this.idx0++; if(this.idx0 >= 2) { this.Reset0(sender); return BehaveResult.Success; }return BehaveResult.Running;
			case BehaveResult.Failure: this.Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Does nothing unless a tick has happened since the last reset; otherwise it rewinds idx0 and
	/// resets both children.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(this.rst0==false) { return; }
		this.idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// The init flag is true only on the first tick of a fresh run of the action.
		BehaveResult l_inner0 = sender.TickAgent((int)ActionType.StartAnimation, this.init1, sender, "walk", 0);
		sender.LastTickedAction = (int)ActionType.StartAnimation;
		// Running sets init1 to false, so the next tick continues the action; Success or Failure
		// sets it to true, and Reset1 then resets the agent.
		this.init1 = !(l_inner0 == BehaveResult.Running);
		if(l_inner0 == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
		if(l_inner0 == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init1 and calls ResetAgent with the same parameters that Tick1 passes, so a later
	/// tick starts the animation again.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(this.rst1==false) { return; }
		this.init1 = true;
		sender.ResetAgent((int)ActionType.StartAnimation, sender, "walk", 0);
		rst1 = false;
	}
	/// <summary>
	/// Same pattern as Tick1 for EvadeTarget, which takes an empty string parameter.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult l_inner1 = sender.TickAgent((int)ActionType.EvadeTarget, this.init2, sender, String.Empty, 0);
		sender.LastTickedAction = (int)ActionType.EvadeTarget;
		this.init2 = !(l_inner1 == BehaveResult.Running);
		if(l_inner1 == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		if(l_inner1 == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset2(Tree sender)
	{
		if(this.rst2==false) { return; }
		this.init2 = true;
		// The parameters match those that Tick2 passes to TickAgent.
		sender.ResetAgent((int)ActionType.EvadeTarget, sender, String.Empty, 0);
		rst2 = false;
	}
	/// <summary>
	/// These are the init (AIF), tick (ATF) and reset (ARF) delegates for each action, set by the
	/// Set*Forward methods or by reflection; null means the call falls back to the agent.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	/// <summary>
	/// The index of the sequence child to tick next: 0 for StartAnimation, 1 for EvadeTarget.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Set on each tick of the matching node and cleared by its reset, so repeated resets do not
	/// call ResetAgent again.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
}

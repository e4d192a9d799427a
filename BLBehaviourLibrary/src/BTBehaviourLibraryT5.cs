/*
 * Runs a fixed two-step sequence for its agent: first the StartAnimation action with the string
 * parameter "_Walk", then the EvadeTarget action. Tick sets the active agent and data, then Tick0
 * uses the index idx0 to pick Tick1 or Tick2, and each of those calls back into sender.TickAgent
 * with an action ID. TickAgent sends each ID to a delegate set through the Set*Forward methods or
 * ReflectForwards; without one, it calls the matching methods on a
 * BABehaviourLibrary_BehaviourImpl agent, or else the agent's generic Tick. A Reset requested
 * while a tick is running is held back until that tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryT5 : Behave.Runtime.Tree {
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only while Tick is running; Reset checks it to decide whether to defer.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set when Reset arrives during a tick; Tick runs the reset once tickActive is false again.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// Holds the init argument of the most recent TickAgent call and is exposed as TickInit.
	/// </summary>
	bool init;
	/// <summary>
	/// For each action, the AIF delegate runs on init, the ATF delegate on every tick and the ARF
	/// delegate on reset; a null delegate makes TickAgent or ResetAgent fall back to the agent's
	/// own methods.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	/// <summary>
	/// Index of the next sequence child to tick: 0 ticks StartAnimation and 1 ticks EvadeTarget.
	/// </summary>
	int idx0;
	
	/// <summary>
	/// Each flag is set when its node ticks and cleared by its reset, so a reset cascade skips
	/// ResetAgent for actions that have not run since their last reset.
	/// </summary>
	bool rst0;
	bool rst1;
	bool rst2;
	internal BTBehaviourLibraryT5(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Core.Init();
		base.Init(agent);
		// Reflection runs only after base.Init has bound the agent.
		if (reflectAgent) {
			ReflectForwards (agent);
		}
	}
	
	internal BTBehaviourLibraryT5(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// A BABehaviourLibrary_BehaviourImpl agent skips reflection because TickAgent and ResetAgent
	/// call its Init/Tick/Reset methods directly when no delegate is set.
	/// </summary>
	internal BTBehaviourLibraryT5(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)  {}
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// While a step's action keeps returning Running, its flag stays false, so the init path runs
	/// only on the first tick of each activation.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	/// <summary>
	/// Creates a tree with no agent bound and no forwards reflected.
	/// </summary>
	internal BTBehaviourLibraryT5() {
		Behave.Runtime.Core.Init();
	}
	
	public override Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
	public override float Frequency { get { return 1.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked reports whichever was set last.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "HORSE/Evade"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 46; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return 1==1; } set {} }
	/// <summary>
	/// This tree has no reference subtrees, so every id clears activeReferenceTree.
	/// </summary>
	void SetActiveComponent(int id){
		activeComponent = id;
		switch(id){
			default:
				
				activeReferenceTree = null;
				break;
		}
	}
	/// <summary>
	/// ActiveAgent and ActiveData are set only while Tick0 runs. A deferred reset runs after they
	/// are cleared, and the result from before that reset is still returned.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult ret = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return ret;
	}
	public override void Reset(IAgent agent, Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		}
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
	/// When init is true, the init forward runs first, or else the BABehaviourLibrary_BehaviourImpl
	/// Init method; if either returns Failure, the tick step is skipped. If the agent is neither,
	/// init does nothing. An unknown id logs an error and returns Failure. The active id and
	/// parameters are cleared before returning.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult ret = BehaveResult.Success;
		activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			case((int)BLBehaviourLibrary.ActionType.StartAnimation):{
				if(init) {
					if(AIFStartAnimation != null) {
						if (AIFStartAnimation(sender)==BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					}
				}
				if(ATFStartAnimation != null) {
					ret = ATFStartAnimation(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				} else {
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.EvadeTarget):{
				if(init) {
					if(AIFEvadeTarget != null) {
						if (AIFEvadeTarget(sender)==BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					}
				}
				if(ATFEvadeTarget != null) {
					ret = ATFEvadeTarget(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
				} else {
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			default:{
				Resources.LogError(string.Concat("Tree evaluation error: Invalid ID: ", id)); ret = BehaveResult.Failure;
				break;
			}
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return ret;
	}
	/// <summary>
	/// If an ARF delegate is set, the method returns right after calling it and never calls the
	/// agent's generic Reset. Otherwise the impl-specific reset, if any, is followed by the generic
	/// Reset, and unknown ids reach only the generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			case((int)BLBehaviourLibrary.ActionType.StartAnimation):{
				if(ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
				}
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.EvadeTarget):{
				if(ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
				}
				break;
			}
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// Returns false and changes nothing for ids other than the two actions. Passing null brings
	/// back the fallback path in TickAgent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id){
			case((int)BLBehaviourLibrary.ActionType.StartAnimation):{
				AIFStartAnimation = init;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.EvadeTarget):{
				AIFEvadeTarget = init;
				break;
			}
			default:{
				return false;
			}
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick) {
		switch(id){
			case((int)BLBehaviourLibrary.ActionType.StartAnimation):{
				ATFStartAnimation = tick;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.EvadeTarget):{
				ATFEvadeTarget = tick;
				break;
			}
			default:{
				return false;
			}
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id){
			case((int)BLBehaviourLibrary.ActionType.StartAnimation):{
				ARFStartAnimation = reset;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.EvadeTarget):{
				ARFEvadeTarget = reset;
				break;
			}
			default:{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Each action id is passed to the base overload with its method-name stem; a null target
	/// registers nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target != null) {
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.EvadeTarget, "EvadeTargetAction");
		}
	}
	public override void ResetForwards(object target) {
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
	}
	/// <summary>
	/// Trace: with idx0 0, if Tick1 returns Success, idx0 becomes 1 and Running is returned, so
	/// EvadeTarget starts on the next Tick. If Tick2 then returns Success, idx0 reaches 2, Reset0
	/// runs and Success is returned. A Failure from either step resets the tree and returns
	/// Failure.
	/// </summary>
	BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		var result = default(BehaveResult);
		switch(idx0) {
			case 0: { 
				result = Tick1(sender);
				break;
			}
			case 1: { 
				result = Tick2(sender);
				break;
			}
			// If idx0 is outside 0 to 1, the sequence resets and reports Success without ticking
			// any step.
			default: { Reset0(sender); return BehaveResult.Success; }
		}
		switch(result) { 
			case BehaveResult.Success: {
				idx0++;
				if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: { Reset0(sender); return BehaveResult.Failure; }
			default: { return BehaveResult.Running; }
		}
	}
	/// <summary>
	/// Returns early unless Tick0 has run since the last reset. Otherwise it restarts the sequence
	/// at the first step and resets both children, each of which skips itself if it has not ticked.
	/// </summary>
	void Reset0(Behave.Runtime.Tree sender) {
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	/// <summary>
	/// Sets LastTickedAction after TickAgent, so LastTickedAction reports StartAnimation even when
	/// TickAgent failed.
	/// </summary>
	BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		var result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init1, sender, "_Walk", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
		// For example, if the first tick returns Running, init1 becomes false and the next tick
		// continues without re-initializing. Success or Failure leads to Reset1, which sets init1
		// back to true.
		init1 = !(result == BehaveResult.Running);
		if(result == BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset1(Behave.Runtime.Tree sender) {
		if(!rst1) return;
		init1 = true;
		// Passes the same "_Walk" parameter as the tick so that reset handlers see matching
		// arguments.
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "_Walk", 0.0f);
		rst1 = false;
	}
	/// <summary>
	/// Same pattern as Tick1, but for EvadeTarget with an empty string parameter.
	/// </summary>
	BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		var result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.EvadeTarget, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.EvadeTarget;
		init2 = !(result == BehaveResult.Running);
		if(result == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset2(Behave.Runtime.Tree sender) {
		if(!rst2) return;
		// Restores init so the next activation of EvadeTarget runs its init path again.
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.EvadeTarget, sender, string.Empty, 0.0f);
		rst2 = false;
	}
}

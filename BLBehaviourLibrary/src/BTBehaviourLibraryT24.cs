/*
 * Runs a nested behaviour tree whose root sequence has two child sequences. The first plays
 * StartAnimation with "Quick_Walk", then SeekTarget with 3.0f. The second runs Stop,
 * StartAnimation with "Swipe_Both", Attack, then Wait with 0.1f. Each leaf calls sender.TickAgent,
 * which runs the action's init and tick steps through a registered delegate, the agent's typed
 * BABehaviourLibrary_BehaviourImpl method, or the generic Tick. The root and the first inner
 * sequence advance one child per Tick, but the second keeps going within the same Tick while its
 * children succeed. Reset unwinds through Reset0 and is deferred during a Tick.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryT24 : Behave.Runtime.Tree {
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// While tickActive is true, Reset only sets resetRequest, and Tick performs it after the walk.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	/// <summary>
	/// Init, tick and reset delegates for each of the five actions. A null delegate makes TickAgent
	/// and ResetAgent fall back to the agent.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	/// <summary>
	/// idx0, idx1 and idx4 give the next child of the root, the first inner sequence and the second
	/// inner sequence. Each is set back to 0 by the matching Reset0, Reset1 or Reset4.
	/// </summary>
	int idx0;
	int idx1;
	int idx4;
	
	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN, which is a no-op while it is false.
	/// Composite nodes 0, 1 and 4 have flags too, so their resets cascade only into branches that
	/// ran.
	/// </summary>
	bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;
	bool rst5;
	bool rst6;
	bool rst7;
	bool rst8;
	/// <summary>
	/// Puts the fields in their starting state, initialises the runtime core and the base tree, and
	/// binds delegates from the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryT24(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		// Only leaves have init flags: nodes 2, 3, 5, 6, 7 and 8. Composites 0, 1 and 4 call no
		// action.
		init2 = true;
		init3 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards (agent);
		}
	}
	
	internal BTBehaviourLibraryT24(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Chosen for a BABehaviourLibrary_BehaviourImpl agent. It skips ReflectForwards, relying on
	/// the typed fallback branches whenever sender.ActiveAgent is that type.
	/// </summary>
	internal BTBehaviourLibraryT24(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)  {}
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	bool init2 = true;
	bool init3 = true;
	bool init5 = true;
	bool init6 = true;
	bool init7 = true;
	bool init8 = true;
	/// <summary>
	/// Only initialises the runtime core; base.Init is not called and no delegates are bound.
	/// </summary>
	internal BTBehaviourLibraryT24() {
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
	/// Setting either property also copies the value into lastTicked, so LastTicked reports
	/// whichever was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "MOB/InsectChase"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 73; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reads true; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return 1==1; } set {} }
	/// <summary>
	/// No node refers to another tree, so every id clears activeReferenceTree.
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
	/// Records the agent, the data and Resources.Time, walks the root once, and returns its result.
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
		// tickActive is already false, so this Reset runs at once rather than deferring again.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return ret;
	}
	/// <summary>
	/// Unwinds the whole tree through Reset0, then clears the last-ticked and context fields
	/// directly, so lastTicked keeps its value.
	/// </summary>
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
	/// Each leaf calls this on sender with its action id, init flag and fixed parameters. The
	/// values are stored first so the action can read them through sender during the call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult ret = BehaveResult.Success;
		activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			case((int)BLBehaviourLibrary.ActionType.StartAnimation):{
				// Init step: the AIF delegate, else the typed Init method for a
				// BABehaviourLibrary_BehaviourImpl agent, else nothing. A Failure returns Failure
				// without the tick step.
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
				// Tick step: the ATF delegate, else the typed Tick method, else the agent's
				// generic Tick. The other four cases repeat this order for their own actions.
				if(ATFStartAnimation != null) {
					ret = ATFStartAnimation(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				} else {
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.SeekTarget):{
				if(init) {
					if(AIFSeekTarget != null) {
						if (AIFSeekTarget(sender)==BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					}
				}
				if(ATFSeekTarget != null) {
					ret = ATFSeekTarget(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
				} else {
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Stop):{
				if(init) {
					if(AIFStop != null) {
						if (AIFStop(sender)==BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					}
				}
				if(ATFStop != null) {
					ret = ATFStop(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
				} else {
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Attack):{
				if(init) {
					if(AIFAttack != null) {
						if (AIFAttack(sender)==BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					}
				}
				if(ATFAttack != null) {
					ret = ATFAttack(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
				} else {
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Wait):{
				if(init) {
					if(AIFWait != null) {
						if (AIFWait(sender)==BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) {
							ret = BehaveResult.Failure;
							break;
						}
					}
				}
				if(ATFWait != null) {
					ret = ATFWait(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
				} else {
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			default:{
				// Ids outside the five actions are logged and fail.
				Resources.LogError(string.Concat("Tree evaluation error: Invalid ID: ", id)); ret = BehaveResult.Failure;
				break;
			}
		}
		// Cleared on every path, so the Active properties read -1, empty and 0 between calls. The
		// init field is not cleared.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return ret;
	}
	/// <summary>
	/// A registered ARF delegate runs alone and returns early without the generic agent Reset.
	/// Otherwise the typed Reset, if any, is followed by sender.ActiveAgent.Reset.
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
			case((int)BLBehaviourLibrary.ActionType.SeekTarget):{
				if(ARFSeekTarget != null) {
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
				}
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Stop):{
				if(ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
				}
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Attack):{
				if(ARFAttack != null) {
					ARFAttack(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
				}
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Wait):{
				if(ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
				}
				break;
			}
		}
		// Ids not in the switch reach only this generic Reset, without an error.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// Stores the init delegate for one of the five actions and returns true. Any other id returns
	/// false. Null empties the slot, restoring the fallback.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id){
			case((int)BLBehaviourLibrary.ActionType.StartAnimation):{
				AIFStartAnimation = init;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.SeekTarget):{
				AIFSeekTarget = init;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Stop):{
				AIFStop = init;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Attack):{
				AIFAttack = init;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Wait):{
				AIFWait = init;
				break;
			}
			default:{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Same scheme, for the per-tick delegate.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch(id){
			case((int)BLBehaviourLibrary.ActionType.StartAnimation):{
				ATFStartAnimation = tick;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.SeekTarget):{
				ATFSeekTarget = tick;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Stop):{
				ATFStop = tick;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Attack):{
				ATFAttack = tick;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Wait):{
				ATFWait = tick;
				break;
			}
			default:{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Same scheme, for the reset delegate.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id){
			case((int)BLBehaviourLibrary.ActionType.StartAnimation):{
				ARFStartAnimation = reset;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.SeekTarget):{
				ARFSeekTarget = reset;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Stop):{
				ARFStop = reset;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Attack):{
				ARFAttack = reset;
				break;
			}
			case((int)BLBehaviourLibrary.ActionType.Wait):{
				ARFWait = reset;
				break;
			}
			default:{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// A null target binds nothing; otherwise each action is bound by its id and its "Action" name.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target != null) {
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.SeekTarget, "SeekTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Attack, "AttackAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction");
		}
	}
	/// <summary>
	/// Hands each of the fifteen delegate fields, by reference and with target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
	}
	/// <summary>
	/// Root sequence: child 0 is the Tick1 sequence and child 1 is the Tick4 sequence. A child's
	/// success moves idx0 on and returns Running, so Tick4 starts on the Tick after Tick1 succeeds.
	/// Success of the second child resets the root and succeeds; any Failure resets and fails.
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
				result = Tick4(sender);
				break;
			}
			// idx0 only reaches 2 just before Reset0, so this branch covers an out-of-range index
			// by succeeding without ticking.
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
	/// Resets the two inner sequences, which pass the reset down to their leaves.
	/// </summary>
	void Reset0(Behave.Runtime.Tree sender) {
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}
	/// <summary>
	/// First inner sequence: StartAnimation, then SeekTarget, one per Tick. Example: Quick_Walk
	/// succeeds, idx1 becomes 1 and Running is returned. On the next Tick SeekTarget succeeds, idx1
	/// reaches 2, Reset1 runs, and Success goes up to the root.
	/// </summary>
	BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		var result = default(BehaveResult);
		switch(idx1) {
			case 0: { 
				result = Tick2(sender);
				break;
			}
			case 1: { 
				result = Tick3(sender);
				break;
			}
			default: { Reset1(sender); return BehaveResult.Success; }
		}
		switch(result) { 
			case BehaveResult.Success: {
				idx1++;
				if(idx1 >= 2) { Reset1(sender); return BehaveResult.Success; }
				// Returning Running here, instead of ticking the next child, delays SeekTarget to
				// the next Tick.
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
			default: { return BehaveResult.Running; }
		}
	}
	/// <summary>
	/// Sends idx1 back to 0 and resets both leaves, each guarded by its own rst flag.
	/// </summary>
	void Reset1(Behave.Runtime.Tree sender) {
		if(!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	/// <summary>
	/// Leaf passing "Quick_Walk" as StartAnimation's string parameter; Reset2 passes the same
	/// string.
	/// </summary>
	BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		var result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init2, sender, "Quick_Walk", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
		// The init step reruns on the next call unless the action is still Running. Success and
		// Failure also reset the leaf.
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
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "Quick_Walk", 0.0f);
		rst2 = false;
	}
	BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		// Passes 3.0f as SeekTarget's float parameter, readable as ActiveFloatParameter during the
		// call, and the same value on reset.
		var result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.SeekTarget, init3, sender, string.Empty, 3.0f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.SeekTarget;
		init3 = !(result == BehaveResult.Running);
		if(result == BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3(Behave.Runtime.Tree sender) {
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.SeekTarget, sender, string.Empty, 3.0f);
		rst3 = false;
	}
	/// <summary>
	/// Second inner sequence: Stop, StartAnimation, Attack, Wait. Unlike the other sequences, a
	/// child's success ticks the next child in the same call by recursion. Failure resets and
	/// fails, and Running stops the walk with idx4 kept.
	/// </summary>
	BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		var result = default(BehaveResult);
		switch(idx4) {
			case 0: { 
				result = Tick5(sender);
				break;
			}
			case 1: { 
				result = Tick6(sender);
				break;
			}
			case 2: { 
				result = Tick7(sender);
				break;
			}
			case 3: { 
				result = Tick8(sender);
				break;
			}
			default: { Reset4(sender); return BehaveResult.Success; }
		}
		switch(result) { 
			case BehaveResult.Success: {
				idx4++;
				if(idx4 >= 4) { Reset4(sender); return BehaveResult.Success; }
				// Recursion depth is at most four, since idx4 reaches 4 and resets. Example: if
				// Stop, Swipe_Both and Attack succeed at once and Wait returns Running, one Tick
				// visits all four, ending with idx4 at 3. Quickest full run of the tree: three
				// Ticks.
				return Tick4(sender);
			}
			case BehaveResult.Failure: { Reset4(sender); return BehaveResult.Failure; }
			default: { return BehaveResult.Running; }
		}
	}
	/// <summary>
	/// Sends idx4 back to 0 and resets the four leaves; those that never ran are skipped by their
	/// rst flags.
	/// </summary>
	void Reset4(Behave.Runtime.Tree sender) {
		if(!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst4 = false;
	}
	/// <summary>
	/// Leaf for Stop with an empty string and 0.0f, for both tick and reset.
	/// </summary>
	BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		var result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Stop, init5, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
		init5 = !(result == BehaveResult.Running);
		if(result == BehaveResult.Success) {
			Reset5(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure) {
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5(Behave.Runtime.Tree sender) {
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0.0f);
		rst5 = false;
	}
	BehaveResult Tick6(Behave.Runtime.Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		// "Swipe_Both" is StartAnimation's string parameter here, readable as
		// ActiveStringParameter; the same StartAnimation id with "Quick_Walk" is used by leaf 2.
		var result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init6, sender, "Swipe_Both", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
		init6 = !(result == BehaveResult.Running);
		if(result == BehaveResult.Success) {
			Reset6(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure) {
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset6(Behave.Runtime.Tree sender) {
		if(!rst6) return;
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "Swipe_Both", 0.0f);
		rst6 = false;
	}
	BehaveResult Tick7(Behave.Runtime.Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		// Attack with an empty string and 0.0f; Reset7 passes the same values.
		var result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Attack, init7, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Attack;
		init7 = !(result == BehaveResult.Running);
		if(result == BehaveResult.Success) {
			Reset7(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure) {
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset7(Behave.Runtime.Tree sender) {
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Attack, sender, string.Empty, 0.0f);
		rst7 = false;
	}
	BehaveResult Tick8(Behave.Runtime.Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		// Wait gets 0.1f as its float parameter, and the same value on reset.
		var result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init8, sender, string.Empty, 0.1f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
		init8 = !(result == BehaveResult.Running);
		if(result == BehaveResult.Success) {
			Reset8(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure) {
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset8(Behave.Runtime.Tree sender) {
		if(!rst8) return;
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 0.1f);
		rst8 = false;
	}
}

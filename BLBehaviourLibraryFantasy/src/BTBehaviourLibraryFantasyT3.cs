/*
 * Runs a fixed six-step death sequence for an agent as a behaviour tree driven by the Behave
 * runtime. Tick stores the agent and data, then Tick0 walks a sequence whose leaves call back into
 * sender.TickAgent with an action id. TickAgent sends each id to a registered forward delegate if
 * there is one, and otherwise to the agent's own Tick. Each node keeps an init flag, which tells
 * its action it is starting afresh, and an rst flag, which marks that the node ran since its last
 * reset so resets only touch nodes that ran. A reset requested during a tick is deferred until
 * Tick finishes.
 */
using System;
using Behave.Runtime;


public class BTBehaviourLibraryFantasyT3 : Tree {

	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// -1 means no component or action is being evaluated; SetActiveComponent, TickAgent and
	/// ResetAgent move these away from -1 and back.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private int lastTicked;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown; 
	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown; 
	/// <summary>
	/// True only for the span of Tick, so Reset can tell it was called from inside an action and
	/// must defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// resetRequest marks a deferred reset and init holds the flag of the action now in TickAgent.
	/// init1 to init8 are per-node start flags that stay true until their action returns Running.
	/// </summary>
	private bool resetRequest, init, init1 = true, init2 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true, init8 = true;
	/// <summary>
	/// Initialises the runtime core, runs Init for the agent and, if asked, binds forwards by
	/// reflection on the agent itself.
	/// </summary>
	internal BTBehaviourLibraryFantasyT3 (IAgent agent, bool reflectAgent) {
		Core.Init();
		if (resetRequest) Reset(agent, null, null);
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}

	internal BTBehaviourLibraryFantasyT3 (IAgent agent) : this (agent, true) { }

	/// <summary>
	/// Builds a tree with no agent and no forwards bound; delegates must be attached later through
	/// the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryFantasyT3 () {
		Core.Init();
	}

	public override System.Type LibraryActions {
		get { return typeof(BLBehaviourLibraryFantasy.ActionType); }
	}

	public override bool TickActive {
		get { return tickActive; }
	}

	public override int ActiveContext {
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryFantasy.ContextType)value; }
	}

	public override float Frequency {
		get { return 10; }
	}

	public override int ActiveID {
		get { return activeID; }
	}

	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
	}

	public override IAgent ActiveAgent {
		get { return activeAgent; }
	}

	public override object ActiveData {
		get { return activeData; }
	}

	public override int LastTicked {
		get { return lastTicked; }
	}

	public override int LastTickedAction {
		get { return (int)lastTickedAction; }
		// Setting the last action also overwrites lastTicked, so LastTicked shows whichever of
		// action or decorator was set most recently.
		set { lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	
	public override int LastTickedDecorator {
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}

	public override float LastTickTime {
		get { return lastTickTime; }
	}

	public override string Name {
		get { return "ALIENDOG/Death"; }
	}

	public override string ToString() { 
		return Name;
	}

	public override int ActiveComponent {
		get { return activeComponent; }
	}

	/// <summary>
	/// Reports the init flag of the action that TickAgent is currently dispatching.
	/// </summary>
	public override bool TickInit {
		get { return init; }
	}

	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}
	public override int DataSize {
		get { return 74; }
	}

	public override bool DebugAvailable {
		get { return false; }
	}

	public override byte[] AssetData {
		get { return null; }
	}

	public override bool Plugged {
		get { return true; }
		set { }
	}

	/// <summary>
	/// No id in this tree maps to a reference tree, so each call records the id and clears
	/// activeReferenceTree.
	/// </summary>
	void SetActiveComponent (int id) {
		this.activeComponent = id;
		int idCheck = id;
		switch (idCheck) {
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Agent and data are held only while Tick0 runs and are cleared afterwards. A Reset called
	/// from inside an action only sets resetRequest, and this line carries it out once tickActive
	/// is false again.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) Reset(agent, sender, data);
		return result;
	}

	
	/// <summary>
	/// During a tick the reset is only flagged. Otherwise Reset0 unwinds every node that ran, and
	/// the last-ticked action, the decorator and the context go back to Unknown.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data) {
		if (tickActive) resetRequest = true;
		else {
			resetRequest = false;
			activeAgent = agent;
			activeData = data;
			Reset0(sender);
			activeData = null;
			activeAgent = null;
			lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
		}
	}

	/// <summary>
	/// Sends an action id to its handler. On the action's first tick (init true), an init forward
	/// that returns Failure ends it. Otherwise the tick forward runs if one is set, and when none
	/// is set the agent's own Tick handles it. An init forward returning Success or Running still
	/// falls through to the tick handler in the same call. Unknown ids are logged and fail.
	/// ActiveID and the parameter properties expose the id and parameters only during the call.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int idCheck = id;
		switch (idCheck) {
			case 13 :
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStop != null) result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 11 :
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 15 :
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFWait != null) result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 5 :
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFDieEffect != null) result = ATFDieEffect(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 8 :
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFNotifyDeath != null) result = ATFNotifyDeath(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 4 :
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFDestroy != null) result = ATFDestroy(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			default :
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);	
				result = BehaveResult.Failure;
				break;
		}
		// Restore the idle values so properties read outside a call show no active action.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// Mirrors TickAgent for resets: a registered reset forward takes the place of the agent's
	/// Reset. Its early return clears activeID but leaves the string and float parameters as
	/// passed. Ids with no forward, including unknown ids, go to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int idCheck = id;
		switch (idCheck) {
			case 13 :
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 11 :
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 15 :
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 5 :
				if (ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			case 8 :
				if (ARFNotifyDeath != null) {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			case 4 :
				if (ARFDestroy != null) {
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
			
		

	/// <summary>
	/// Stores the init forward for a known action id and returns true; an unknown id changes no
	/// delegate and returns false.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init) {
		int idCheck = id;
		switch (idCheck) {
			case 13:
				AIFStop = init;
				break;
			case 11:
				AIFStartAnimation = init;
				break;
			case 15:
				AIFWait = init;
				break;
			case 5:
				AIFDieEffect = init;
				break;
			case 8:
				AIFNotifyDeath = init;
				break;
			case 4:
				AIFDestroy = init;
				break;
			default :
				return false;
		}
		return true;	
	}

	
	/// <summary>
	/// Same id mapping as SetInitForward, applied to the per-tick forwards.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick) {
		int idCheck = id;
		switch (idCheck) {
			case 13:
				ATFStop = tick;
				break;
			case 11:
				ATFStartAnimation = tick;
				break;
			case 15:
				ATFWait = tick;
				break;
			case 5:
				ATFDieEffect = tick;
				break;
			case 8:
				ATFNotifyDeath = tick;
				break;
			case 4:
				ATFDestroy = tick;
				break;
			default :
				return false;
		}
		return true;
	}


	/// <summary>
	/// Same id mapping as SetInitForward, applied to the reset forwards.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset) {
		int idCheck = id;
		switch (idCheck) {
			case 13:
				ARFStop = reset;
				break;
			case 11:
				ARFStartAnimation = reset;
				break;
			case 15:
				ARFWait = reset;
				break;
			case 5:
				ARFDieEffect = reset;
				break;
			case 8:
				ARFNotifyDeath = reset;
				break;
			case 4:
				ARFDestroy = reset;
				break;
			default :
				return false;
		}
		return true;
	}


	/// <summary>
	/// Passes each of the six action ids with a method name to the base ReflectForwards overload; a
	/// null target binds nothing.
	/// </summary>
	public override void ReflectForwards (object target) {
		if (target != null) {
			ReflectForwards(target,13,"StopAction");
			ReflectForwards(target,11,"StartAnimationAction");
			ReflectForwards(target,15,"WaitAction");
			ReflectForwards(target,5,"DieEffectAction");
			ReflectForwards(target,8,"NotifyDeathAction");
			ReflectForwards(target,4,"DestroyAction");
		}
	}


	/// <summary>
	/// Calls Resources.ClearDelegate on all 18 forward fields with the given target.
	/// </summary>
	public override void ResetForwards (object target) {
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
	}
	

	/// <summary>
	/// Per-action delegates: AIF runs on the action's first tick, ATF on each tick and ARF on
	/// reset; null falls back to the agent.
	/// </summary>
	TickForward AIFStop, ATFStop;
	ResetForward ARFStop;

	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;

	TickForward AIFWait, ATFWait;
	ResetForward ARFWait;

	TickForward AIFDieEffect, ATFDieEffect;
	ResetForward ARFDieEffect;

	TickForward AIFNotifyDeath, ATFNotifyDeath;
	ResetForward ARFNotifyDeath;

	TickForward AIFDestroy, ATFDestroy;
	ResetForward ARFDestroy;

	/// <summary>
	/// idx0 is the current child of the root sequence, 0 to 5; rst0 marks that the sequence ran
	/// since its last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	/// <summary>
	/// Root sequence order: Stop, a priority choice of death animation, DieEffect, NotifyDeath,
	/// Wait and Destroy. A child returning Running keeps idx0, so the same child resumes on the
	/// next tick. Any Failure resets the whole sequence and fails it, and success of the sixth
	/// child resets it and succeeds.
	/// </summary>
	private BehaveResult Tick0 (Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		switch (idx0) {
			case 0:
				switch (Tick1(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 < 6) {
							// Only after the first child does the sequence recurse, so the
							// animation choice starts in the same tick. For example, Stop
							// succeeding moves idx0 to 1 and calls Tick2 at once, while later
							// children return Running on success and advance on the next tick.
							return Tick0(sender);
						} else {
							Reset0(sender);
							return BehaveResult.Success;
						}
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			case 1:
				switch (Tick2(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 < 6) {
							return BehaveResult.Running;
						} else {
							Reset0(sender);
							return BehaveResult.Success;
						}
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			case 2:
				switch (Tick5(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 < 6) {
							return BehaveResult.Running;
						} else {
							Reset0(sender);
							return BehaveResult.Success;
						}
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			case 3:
				switch (Tick6(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 < 6) {
							return BehaveResult.Running;
						} else {
							Reset0(sender);
							return BehaveResult.Success;
						}
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			case 4:
				switch (Tick7(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 < 6) {
							return BehaveResult.Running;
						} else {
							Reset0(sender);
							return BehaveResult.Success;
						}
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			case 5:
				switch (Tick8(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 < 6) {
							return BehaveResult.Running;
						} else {
							Reset0(sender);
							return BehaveResult.Success;
						}
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			
			// An idx0 outside 0 to 5 resets the sequence and reports success.
			default :
				Reset0(sender);
				return BehaveResult.Success;
		}
	}

	/// <summary>
	/// The rst0 guard makes repeated resets do nothing until the sequence is ticked again. It
	/// rewinds idx0 and resets each child, and each child guards itself the same way.
	/// </summary>
	private void Reset0 (Tree sender) {
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst0 = false;
	}

	bool rst1;
	/// <summary>
	/// Leaf for action 13. init1 goes to TickAgent as the init flag and turns false only while the
	/// action reports Running, so the action sees init true again after it finishes or is reset.
	/// </summary>
	private BehaveResult Tick1 (Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(13, init1, sender, string.Empty, 0);
		sender.LastTickedAction = 13;
		init1 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Success :
			Reset1(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset1(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
        }
	}

	/// <summary>
	/// Calls ResetAgent only if the leaf ran since its last reset; restoring init1 makes the next
	/// tick start the action afresh.
	/// </summary>
	private void Reset1 (Tree sender) {
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(13, sender, string.Empty, 0);
		rst1 = false;
	}

	private int idx2;
	bool rst2;
	/// <summary>
	/// Priority selector between two death animations. The choice is made only while init2 is true,
	/// so a branch that returns Running is kept on later ticks instead of being chosen again.
	/// </summary>
	private BehaveResult Tick2 (Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		if (init2) {
			BLBehaviourLibraryFantasy.PriorityType select2;
			// The weights array is passed as-is to the agent's SelectTopPriority, and its result
			// is cast to PriorityType.
			select2 = (BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0,1,0,1,0,1,0,1});
			switch (select2) {
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1 :
					// PriorityOutput1 picks the "die1" leaf (idx2 3) and PriorityOutput2 picks the
					// "die2" leaf (idx2 4).
					idx2 = 3;
					break;
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2 :
					idx2 = 4;
					break;
				case BLBehaviourLibraryFantasy.PriorityType.Unknown :
				default :
					// Unknown or any other result fails without Reset2, so init2 stays true and
					// the choice is made again next time.
					return BehaveResult.Failure;
			}
		}
		switch (idx2) {
			case 3:
				switch (Tick3(sender)) {
					case BehaveResult.Success:
						Reset2(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset2(sender);
						return BehaveResult.Failure;
					default:
						// Clearing init2 fixes the chosen branch until Reset2.
						init2 = false;
						return BehaveResult.Running;
				}
			case 4:
				switch (Tick4(sender)) {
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
			default:
				Reset2(sender);
				return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Rewinds the selector and resets both animation leaves; each leaf's own rst guard means only
	/// the one that ran calls ResetAgent.
	/// </summary>
	private void Reset2 (Tree sender) {
		if (!rst2) return;
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}

	bool rst3;
	/// <summary>
	/// Leaf for action 11 with "die1". Tick4 runs the same action with "die2", so the two leaves
	/// differ only in the string passed to TickAgent and ResetAgent, seen as ActiveStringParameter
	/// during the call.
	/// </summary>
	private BehaveResult Tick3 (Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(11, init3, sender, "die1", 0);
		sender.LastTickedAction = 11;
		init3 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Success :
			Reset3(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset3(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
        }
	}

	private void Reset3 (Tree sender) {
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(11, sender, "die1", 0);
		rst3 = false;
	}

	bool rst4;
	private BehaveResult Tick4 (Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(11, init4, sender, "die2", 0);
		sender.LastTickedAction = 11;
		init4 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Success :
			Reset4(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset4(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
        }
	}

	private void Reset4 (Tree sender) {
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(11, sender, "die2", 0);
		rst4 = false;
	}

	bool rst5;
	/// <summary>
	/// Leaf for action 5, with the same init and rst pattern as Tick1.
	/// </summary>
	private BehaveResult Tick5 (Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(5, init5, sender, string.Empty, 0);
		sender.LastTickedAction = 5;
		init5 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Success :
			Reset5(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset5(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
        }
	}

	private void Reset5 (Tree sender) {
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(5, sender, string.Empty, 0);
		rst5 = false;
	}

	bool rst6;
	/// <summary>
	/// Leaf for action 8, with the same init and rst pattern as Tick1.
	/// </summary>
	private BehaveResult Tick6 (Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(8, init6, sender, string.Empty, 0);
		sender.LastTickedAction = 8;
		init6 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Success :
			Reset6(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset6(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
        }
	}

	private void Reset6 (Tree sender) {
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(8, sender, string.Empty, 0);
		rst6 = false;
	}

	bool rst7;
	/// <summary>
	/// Leaf for action 15 with float parameter 5, seen as ActiveFloatParameter during the call; the
	/// same value is passed on reset.
	/// </summary>
	private BehaveResult Tick7 (Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(15, init7, sender, string.Empty, 5);
		sender.LastTickedAction = 15;
		init7 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Success :
			Reset7(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset7(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
        }
	}

	private void Reset7 (Tree sender) {
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(15, sender, string.Empty, 5);
		rst7 = false;
	}

	bool rst8;
	/// <summary>
	/// Leaf for action 4, the last child; its success brings idx0 to 6, so the whole sequence
	/// succeeds.
	/// </summary>
	private BehaveResult Tick8 (Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(4, init8, sender, string.Empty, 0);
		sender.LastTickedAction = 4;
		init8 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Success :
			Reset8(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset8(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
        }
	}

	/// <summary>
	/// Last reset in Reset0's order; the rst8 guard skips it unless Destroy ran since the last
	/// reset.
	/// </summary>
	private void Reset8 (Tree sender) {
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent(4, sender, string.Empty, 0);
		rst8 = false;
	}

}

/*
 * Runs one fixed behaviour tree as a five-step sequence: stop, look at the target under a duration
 * decorator with parameter 0.2, start the "Attack_1" animation, attack, then wait with parameter
 * 0.5. Tick stores the agent and data in fields, Tick0 advances through the sequence with the idx0
 * cursor, and each leaf calls sender.TickAgent, which dispatches by numeric id to optional init,
 * tick and reset delegates or else to sender.ActiveAgent. The init flags tell a leaf whether this
 * is its first tick, and the rst flags mark nodes that have been ticked since their last reset. A
 * Reset that arrives during a tick is deferred and run when Tick finishes.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT93 : Tree {
	/// <summary>
	/// The active* fields hold the call context only while a tick or reset is in progress;
	/// TickAgent and Tick set them and then put back -1, empty or null.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private float lastTickTime;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private int lastTicked;
	/// <summary>
	/// tickActive is true only inside Tick; Reset checks it and, while it is set, records
	/// resetRequest instead of resetting.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// init holds the init argument of the current TickAgent call and is exposed through TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each initN is true when node N's next tick is its first one. It turns false while the node
	/// reports Running and turns true again when the node finishes or is reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	
	/// <summary>
	/// Per-action delegates. The IF ones run on a first tick, the TF ones replace the agent's tick,
	/// and the RF ones replace the agent's reset. A null entry makes TickAgent or ResetAgent fall
	/// back to sender.ActiveAgent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	
	internal BTBehaviourLibraryPetsT93 () {
		Core.Init();
	}
	
	/// <summary>
	/// Passing reflectAgent false skips ReflectForwards, so no delegates are bound until the
	/// Set*Forward methods are called.
	/// </summary>
	internal BTBehaviourLibraryPetsT93 (IAgent agent, bool reflectAgent) {
		Core.Init();
		Init(agent);
		if (reflectAgent) { ReflectForwards(agent); }
	}
	
	internal BTBehaviourLibraryPetsT93 (IAgent agent) : this(agent, true) { }
	
	public override Type LibraryActions {
		get { return typeof(BLBehaviourLibraryPets.ActionType); }
	}
	
	public override bool TickActive {
		get { return tickActive; }
	}
	
	public override int ActiveContext {
		get { return (int) activeContext; }
		set { activeContext = (BLBehaviourLibraryPets.ContextType) value; }
	}
	
	public override float Frequency {
		get { return 10f; }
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
	
	/// <summary>
	/// Writing either LastTickedAction or LastTickedDecorator also updates lastTicked, so
	/// LastTicked reports whichever id was written most recently.
	/// </summary>
	public override int LastTickedAction {
		get { return (int) lastTickedAction; }
		set { lastTickedAction = (BLBehaviourLibraryPets.ActionType) value; lastTicked = (int) lastTickedAction; }
	}
	
	public override int LastTickedDecorator {
		get { return (int) lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value; lastTicked = (int) lastTickedDecorator; }
	}
	
	public override float LastTickTime {
		get { return lastTickTime; }
	}
	
	public override string Name { 
		get { return "MECH/Attack"; } 
	}
	
	public override string ToString() { return this.Name; }
	
	public override int ActiveComponent {
		get { return activeComponent; }
	}
	
	public override bool TickInit {
		get { return init; }
	}
	
	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}
	
	public override int DataSize {
		get { return 66; }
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
	/// Every id reaches the default branch, so each call clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent (int id) {
		activeComponent = id;
		switch (id) {
			default: activeReferenceTree = null; break;
		}
	}
	
	/// <summary>
	/// Agent and data are only visible through ActiveAgent and ActiveData for the length of Tick0;
	/// both are cleared before the result is returned.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data) {
		tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;
		BehaveResult res = this.Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		tickActive = false;
		// Runs a Reset that was requested during Tick0, once tickActive is false, so the node
		// state is not reset while nodes are still being walked.
		if (resetRequest) { Reset(agent, sender, data); }
		return res;
	}
	
	/// <summary>
	/// When no tick is in progress, this rewinds every node through Reset0 and then clears the
	/// last-ticked action, decorator and context back to Unknown.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		this.Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	/// <summary>
	/// For a known id, an init delegate (when init is true and the delegate is bound) runs first,
	/// and a Failure result ends the call with Failure. Otherwise the tick delegate decides the
	/// result, or sender.ActiveAgent.Tick when no tick delegate is bound. The id and parameters are
	/// readable through ActiveID, ActiveStringParameter and ActiveFloatParameter during the call.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult res = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 25: // Stop
				// Only an init result of Failure stops the call; Success and Running from the init
				// delegate both go on to the tick step. The five cases below follow the same
				// pattern.
				if (init && AIFStop != null) {
					if (AIFStop(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStop != null) { res = ATFStop(sender); }
				else { res = sender.ActiveAgent.Tick(sender); }
				break;
			
			case 23: // StartAnimation
				if (init && AIFStartAnimation != null) {
					if (AIFStartAnimation(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStartAnimation != null) { res = ATFStartAnimation(sender); }
				else { res = sender.ActiveAgent.Tick(sender); }
				break;
			
			case 29: // Wait
				if (init && AIFWait != null) {
					if (AIFWait(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure;
						break;
					}
				}
				if (ATFWait != null) { res = ATFWait(sender); }
				else { res = sender.ActiveAgent.Tick(sender); }
				break;
			
			case 1: // Attack
				if (init && AIFAttack != null) {
					if (AIFAttack(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure;
						break;
					}
				}
				if (ATFAttack != null) { res = ATFAttack(sender); }
				else { res = sender.ActiveAgent.Tick(sender); }
				break;
			
			case 18: // LookAtTarget
				if (init && AIFLookAtTarget != null) {
					if (AIFLookAtTarget(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure;
						break;
					}
				}
				if (ATFLookAtTarget != null) { res = ATFLookAtTarget(sender); }
				else { res = sender.ActiveAgent.Tick(sender); }
				break;
			
			case 32: // Duration
				if (init && DIFDuration != null) {
					if (DIFDuration(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure;
						break;
					}
				}
				if (DTFDuration != null) { res = DTFDuration(sender); }
				else { res = sender.ActiveAgent.Tick(sender); }
				break;
			
			// An id outside the six handled here is logged and treated as Failure.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); res = BehaveResult.Failure; break;
		}
		// Clears the parameters so they are not readable after the call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return res;
	}
	
	/// <summary>
	/// A bound reset delegate for the id handles the reset and returns at once. Unbound ids,
	/// including ones this tree does not handle, fall through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 25: // Stop
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				else { break; }
			
			case 23: // StartAnimation
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				else { break; }
			
			case 29: // Wait
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				else { break; }
			
			case 1: // Attack
				if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
				else { break; }
			
			case 18: // LookAtTarget
				if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; }
				else { break; }
			
			case 32: // Duration
				if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				else { break; }
			
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// The three Set*Forward methods return false for ids this tree has no slot for and leave every
	/// field unchanged in that case.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init) {
		switch (id) {
			case 25: AIFStop = init; break;
			case 23: AIFStartAnimation = init; break;
			case 29: AIFWait = init; break;
			case 1: AIFAttack = init; break;
			case 18: AIFLookAtTarget = init; break;
			case 32: DIFDuration = init; break;
			default: return false;
		}
		return true;
	}
	
	public override bool SetTickForward (int id, TickForward tick) {
		switch (id) {
			case 25: ATFStop = tick; break;
			case 23: ATFStartAnimation = tick; break;
			case 29: ATFWait = tick; break;
			case 1: ATFAttack = tick; break;
			case 18: ATFLookAtTarget = tick; break;
			case 32: DTFDuration = tick; break;
			default: return false;
		}
		return true;
	}
	
	public override bool SetResetForward (int id, ResetForward reset) {
		switch (id) {
			case 25: ARFStop = reset; break;
			case 23: ARFStartAnimation = reset; break;
			case 29: ARFWait = reset; break;
			case 1: ARFAttack = reset; break;
			case 18: ARFLookAtTarget = reset; break;
			case 32: DRFDuration = reset; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Passes each of the six ids and its name to the base Tree's ReflectForwards; a null target
	/// does nothing.
	/// </summary>
	public override void ReflectForwards (object target) {
		if (target == null) { return; }
		base.ReflectForwards(target, 25, "StopAction");
		base.ReflectForwards(target, 23, "StartAnimationAction");
		base.ReflectForwards(target, 29, "WaitAction");
		base.ReflectForwards(target, 1, "AttackAction");
		base.ReflectForwards(target, 18, "LookAtTargetAction");
		base.ReflectForwards(target, 32, "DurationDecorator");
	}
	
	/// <summary>
	/// Hands each of the eighteen delegate fields by reference, together with target, to
	/// Resources.ClearDelegate.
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
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFLookAtTarget, target);
		Resources.ClearDelegate(ref ATFLookAtTarget, target);
		Resources.ClearDelegate(ref ARFLookAtTarget, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}
	/// <summary>
	/// idx0 is the sequence cursor: 0 Stop, 1 Duration with LookAtTarget, 2 StartAnimation, 3
	/// Attack, 4 Wait.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN, so a reset of a node that was
	/// never ticked does nothing.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	
	/// <summary>
	/// Runs the sequence. A child's Failure resets the whole sequence and returns Failure, and
	/// Running is passed straight up. Success on most children moves the cursor and returns
	/// Running, so the next child starts on the next Tick.
	/// </summary>
	private BehaveResult Tick0 (Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		switch (idx0) {
			case 0: {
				BehaveResult res0 = Tick1(sender);
				switch (res0) {
					case BehaveResult.Success: idx0++; if (idx0 >= 5) { Reset0(sender); return BehaveResult.Success; } return BehaveResult.Running;
					case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
					case BehaveResult.Running: return BehaveResult.Running;
				}
				return BehaveResult.Running;
			}
			
			case 1: {
				BehaveResult res0 = Tick3(sender);
				switch (res0) {
					case BehaveResult.Success: idx0++; if (idx0 >= 5) { Reset0(sender); return BehaveResult.Success; } return BehaveResult.Running;
					case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
					case BehaveResult.Running: return BehaveResult.Running;
				}
				return BehaveResult.Running;
			}
			
			case 2: {
				BehaveResult res0 = Tick6(sender);
				switch (res0) {
					case BehaveResult.Success: idx0++; if (idx0 >= 5) { Reset0(sender); return BehaveResult.Success; } return BehaveResult.Running;
					case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
					case BehaveResult.Running: return BehaveResult.Running;
				}
				return BehaveResult.Running;
			}
			
			case 3: {
				BehaveResult res0 = Tick2(sender);
				switch (res0) {
					// After Attack succeeds, the cursor becomes 4 and Tick0 calls itself, so Wait
					// is ticked in the same frame. For example, if Stop, the Duration node and
					// StartAnimation each succeed at once, Wait succeeds on the fourth Tick and
					// the sequence returns Success.
					case BehaveResult.Success: idx0++; if (idx0 >= 5) { Reset0(sender); return BehaveResult.Success; } return Tick0(sender);
					case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
					case BehaveResult.Running: return BehaveResult.Running;
				}
				return BehaveResult.Running;
			}
			
			case 4: {
				BehaveResult res0 = Tick5(sender);
				switch (res0) {
					case BehaveResult.Success: idx0++; if (idx0 >= 5) { Reset0(sender); return BehaveResult.Success; } return BehaveResult.Running;
					case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
					case BehaveResult.Running: return BehaveResult.Running;
				}
				return BehaveResult.Running;
			}
			
			// A cursor beyond the five children counts as finished: the sequence resets and
			// returns Success.
			default: Reset0(sender); return BehaveResult.Success;
		}
	}
	
	/// <summary>
	/// Rewinds the cursor and resets the children in the order they run; each child reset skips
	/// itself unless it was ticked.
	/// </summary>
	private void Reset0 (Tree sender) {
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		Reset6(sender);
		Reset2(sender);
		Reset5(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for Stop (id 25). The other leaves, Tick2, Tick4, Tick5 and Tick6, follow the same
	/// pattern with their own id and parameters.
	/// </summary>
	private BehaveResult Tick1 (Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult res = sender.TickAgent(25, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 25;
		// Keeps init1 false only while the action is Running, so the next tick after a finish or a
		// reset counts as a first tick again.
		init1 = res == BehaveResult.Running ? false : true;
		switch (res) {
			case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			case BehaveResult.Running: return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1 (Tree sender) {
		if (!rst1) { return; }
		init1 = true;
		// The reset is sent with the same id and parameters as the tick, so a reset delegate sees
		// the same context the action ran with.
		sender.ResetAgent(25, sender, string.Empty, 0f);
		rst1= false;
	}
	
	private BehaveResult Tick2 (Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult res = sender.TickAgent(1, init2, sender, "0", 0f);
		sender.LastTickedAction = 1;
		init2 = res == BehaveResult.Running ? false : true;
		switch (res) {
			case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
			case BehaveResult.Running: return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	
	private void Reset2 (Tree sender) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(1, sender, "0", 0f);
		rst2= false;
	}
	
	/// <summary>
	/// Decorator node. It ticks Duration (id 32, float 0.2) and then the LookAtTarget child, and
	/// init3 stays false while the node keeps running.
	/// </summary>
	private BehaveResult Tick3 (Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult res = sender.TickAgent(32, init3, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 32;
		switch (res) {
			case BehaveResult.Success:
				// After the decorator succeeds, the child's result becomes this node's result. If
				// the child is still Running, this node returns Running.
				switch (Tick4(sender)) {
					case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
				}
				init3 = false;
				return BehaveResult.Running;
			
			// A Failure from the decorator ends this node as Success, which lets the sequence move
			// on.
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
		}
		// While the decorator is Running, the child is ticked each time and reset as soon as it
		// finishes, so it starts again on the next tick until the decorator reports Success or
		// Failure.
		switch (Tick4(sender)) {
			case BehaveResult.Success: case BehaveResult.Failure: Reset4(sender); break;
		}
		init3 = false;
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resetting the decorator also resets its LookAtTarget child.
	/// </summary>
	private void Reset3 (Tree sender) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(32, sender, string.Empty, 0.2f);
		Reset4(sender);
		rst3= false;
	}
	
	private BehaveResult Tick4 (Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult res = sender.TickAgent(18, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = 18;
		init4 = res == BehaveResult.Running ? false : true;
		switch (res) {
			case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
			case BehaveResult.Running: return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4 (Tree sender) {
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent(18, sender, string.Empty, 0f);
		rst4= false;
	}
	
	/// <summary>
	/// Wait leaf (id 29, float 0.5), the last step of the sequence.
	/// </summary>
	private BehaveResult Tick5 (Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult res = sender.TickAgent(29, init5, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 29;
		init5 = res == BehaveResult.Running ? false : true;
		switch (res) {
			case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
			case BehaveResult.Running: return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5 (Tree sender) {
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent(29, sender, string.Empty, 0.5f);
		rst5= false;
	}
	
	/// <summary>
	/// StartAnimation leaf (id 23), which passes "Attack_1" as its string parameter on both tick
	/// and reset.
	/// </summary>
	private BehaveResult Tick6 (Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult res = sender.TickAgent(23, init6, sender, "Attack_1", 0f);
		sender.LastTickedAction = 23;
		init6 = res == BehaveResult.Running ? false : true;
		switch (res) {
			case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
			case BehaveResult.Running: return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6 (Tree sender) {
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent(23, sender, "Attack_1", 0f);
		rst6= false;
	}

}

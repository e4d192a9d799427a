/*
 * Runs a fixed behaviour tree named ELDRIAR/ChaseEnemyFly for one agent per Tick call, using
 * private TickN/ResetN pairs that each stand for one node. The public Tick enters at the root
 * Tick0. The root first runs the IfNotGrounded branch, where Tick6 wraps the sequence Tick7 made
 * of Tick1 and the reference tree ref4. It then runs the IfGrounded branch, where Tick5 wraps
 * ref8. Leaf actions and decorator conditions are not evaluated here but dispatched through
 * sender.TickAgent and sender.ResetAgent, which call delegates stored by the Set*Forward methods
 * or fall back to the agent. Each node keeps its progress in idx, init and rst fields across
 * calls, so a Running result resumes at the same child on the next Tick, and Reset unwinds that
 * state.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryPetsT47 : Tree {
	#region Private data
	/// <summary>
	/// Id of the node last entered by a TickN method, set through SetActiveComponent; stays -1
	/// until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id passed to the current TickAgent or ResetAgent call, returned to -1 when that call ends,
	/// so it is only meaningful while a forward delegate or the agent fallback runs.
	/// </summary>
	private int activeID = -1;
	private float activeFloatParameter = 0.0f;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Agent and data are only set for the duration of Tick or Reset and are nulled afterwards, so
	/// ActiveAgent and ActiveData read null between calls.
	/// </summary>
	private IAgent activeAgent = null;
	private object activeData = null;
	private Tree activeReferenceTree = null;
	private float lastTickTime = 0.0f;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Holds the integer of whichever of LastTickedAction or LastTickedDecorator was assigned most
	/// recently.
	/// </summary>
	private int lastTicked = 0;
	/// <summary>
	/// Guards against resetting mid-walk: a Reset arriving while this is true only sets
	/// resetRequest, and Tick performs the reset after Tick0 returns.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// initN is true when node N's next TickAgent call is a fresh start; it turns false while the
	/// node reports Running and back to true when the node finishes or is reset.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	/// <summary>
	/// Each instance of this tree owns its own subtree instances, so their running state is not
	/// shared with other instances.
	/// </summary>
	private BTBehaviourLibraryPetsT38 ref4 = new BTBehaviourLibraryPetsT38();
	private bool init5 = true;
	private bool init6 = true;
	private BTBehaviourLibraryPetsT59 ref8 = new BTBehaviourLibraryPetsT59();
	/// <summary>
	/// Mirrors the init argument of the current TickAgent call so forward delegates can read it
	/// through TickInit.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// Each of the thirteen ids has three delegates: an init forward (AIF/DIF) consulted only when
	/// init is true, a tick forward (ATF/DTF), and a reset forward (ARF/DRF). A null delegate means
	/// the agent's own Tick or Reset handles that id.
	/// </summary>
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFLanding = null;
	private TickForward ATFLanding = null;
	private ResetForward ARFLanding = null;
	private TickForward AIFStopFlying = null;
	private TickForward ATFStopFlying = null;
	private ResetForward ARFStopFlying = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFAttack = null;
	private TickForward ATFAttack = null;
	private ResetForward ARFAttack = null;
	private TickForward AIFGlow = null;
	private TickForward ATFGlow = null;
	private ResetForward ARFGlow = null;
	private TickForward AIFEnableBreath = null;
	private TickForward ATFEnableBreath = null;
	private ResetForward ARFEnableBreath = null;
	private TickForward AIFAttackWizard = null;
	private TickForward ATFAttackWizard = null;
	private ResetForward ARFAttackWizard = null;
	private TickForward AIFSeekTarget = null;
	private TickForward ATFSeekTarget = null;
	private ResetForward ARFSeekTarget = null;
	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;
	private TickForward DIFIfNotGrounded = null;
	private TickForward DTFIfNotGrounded = null;
	private ResetForward DRFIfNotGrounded = null;
	private TickForward DIFIfGrounded = null;
	private TickForward DTFIfGrounded = null;
	private ResetForward DRFIfGrounded = null;
	/// <summary>
	/// idxN is the child that composite node N is currently running. rstN records that node N has
	/// been ticked since its last reset, so ResetN skips nodes that were never entered and makes no
	/// needless ResetAgent calls.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private int idx1 = 0;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private int idx7 = 0;
	private bool rst7 = false;
	private bool rst8 = false;
	#endregion
	/// <summary>
	/// Builds the tree for one agent; with reflectAgent true the agent is also passed to
	/// ReflectForwards after Init.
	/// </summary>
	internal BTBehaviourLibraryPetsT47(IAgent agent, bool reflectAgent) {
		Core.Init();
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	internal BTBehaviourLibraryPetsT47(IAgent agent) : this(agent, true) { }
	/// <summary>
	/// Leaves every forward delegate null, so until forwards are set every TickAgent call falls
	/// back to sender.ActiveAgent.Tick.
	/// </summary>
	internal BTBehaviourLibraryPetsT47() {
		Core.Init();
	}
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either the action or the decorator also overwrites lastTicked, so LastTicked reports
	/// the later of the two.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "ELDRIAR/ChaseEnemyFly"; } }
	public override string ToString() { return Name; }
#region Internal members
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 531; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData {
		get {
			return null;
		}
	}
	public override bool Plugged { get { return true; } set { } }
	/// <summary>
	/// Only nodes 4 and 8 are reference-tree nodes, so ActiveReferenceTree is non-null only while
	/// one of them is the active component.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
			case 4: activeReferenceTree = ref4; break;
			case 8: activeReferenceTree = ref8; break;
			default: activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// Agent and data are published for the whole walk so nested nodes can read them through
	/// sender.ActiveAgent and sender.ActiveData; both are cleared before returning.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Runs a Reset that was requested during Tick0, now that tickActive is false, so this
		// Reset call is not deferred again.
		if (resetRequest)
			Reset(agent, sender, data);
		return r;
	}
	public override void Reset(IAgent agent, Tree sender, object data) {
		// While a tick is in progress the reset is only recorded, because Reset0 would otherwise
		// clear idx and init state that the running Tick0 is still using.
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
		// After the node state is rewound, the last-ticked action, decorator and context all
		// return to Unknown.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Runs the leaf action or decorator condition with the given id. When init is true, a
	/// registered init forward can veto the node by returning Failure, and then the tick forward is
	/// never called. Otherwise the tick forward's result is returned, or the agent's own Tick
	/// result when no tick forward is registered. Example: TickAgent(22, true, sender, "", 12f)
	/// with AIFSeekTarget returning Success goes on to ATFSeekTarget, which can read 12 through
	/// ActiveFloatParameter of the tree that received the call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult r = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			// Action: Stop
			case 25: {
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFStop != null) r = ATFStop(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Action: StartAnimation
			case 23: {
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFStartAnimation != null) r = ATFStartAnimation(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Action: Landing
			case 17: {
				if (init && AIFLanding != null && AIFLanding(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFLanding != null) r = ATFLanding(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Action: StopFlying
			case 26: {
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFStopFlying != null) r = ATFStopFlying(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Action: Wait
			case 29: {
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFWait != null) r = ATFWait(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Action: Attack
			case 1: {
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFAttack != null) r = ATFAttack(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Action: Glow
			case 15: {
				if (init && AIFGlow != null && AIFGlow(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFGlow != null) r = ATFGlow(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Action: EnableBreath
			case 9: {
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFEnableBreath != null) r = ATFEnableBreath(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Action: AttackWizard
			case 4: {
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFAttackWizard != null) r = ATFAttackWizard(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Action: SeekTarget
			case 22: {
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFSeekTarget != null) r = ATFSeekTarget(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Decorator: Duration
			case 32: {
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (DTFDuration != null) r = DTFDuration(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Decorator: IfNotGrounded
			case 36: {
				if (init && DIFIfNotGrounded != null && DIFIfNotGrounded(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (DTFIfNotGrounded != null) r = DTFIfNotGrounded(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Decorator: IfGrounded
			case 34: {
				if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (DTFIfGrounded != null) r = DTFIfGrounded(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Ids outside the thirteen handled here log an error and fail the node.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); r = BehaveResult.Failure; break;
		}
		// Parameters are cleared after each call, so they are only readable from inside a forward
		// or the agent's Tick.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return r;
	}
	/// <summary>
	/// Resets one leaf. A registered reset forward replaces the agent's Reset entirely. Without
	/// one, and for any unknown id, sender.ActiveAgent.Reset runs. The forward path returns after
	/// clearing only activeID, so the string and float parameters keep the passed values until the
	/// next call.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			// Action: Stop
			case 25: {
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			}
			// Action: StartAnimation
			case 23: {
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			}
			// Action: Landing
			case 17: {
				if (ARFLanding != null) { ARFLanding(sender); activeID = -1; return; }
				break;
			}
			// Action: StopFlying
			case 26: {
				if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; }
				break;
			}
			// Action: Wait
			case 29: {
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			}
			// Action: Attack
			case 1: {
				if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
				break;
			}
			// Action: Glow
			case 15: {
				if (ARFGlow != null) { ARFGlow(sender); activeID = -1; return; }
				break;
			}
			// Action: EnableBreath
			case 9: {
				if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; }
				break;
			}
			// Action: AttackWizard
			case 4: {
				if (ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return; }
				break;
			}
			// Action: SeekTarget
			case 22: {
				if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
				break;
			}
			// Decorator: Duration
			case 32: {
				if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				break;
			}
			// Decorator: IfNotGrounded
			case 36: {
				if (DRFIfNotGrounded != null) { DRFIfNotGrounded(sender); activeID = -1; return; }
				break;
			}
			// Decorator: IfGrounded
			case 34: {
				if (DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; }
				break;
			}
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// Returns false for ids this tree does not use, so the caller can tell whether the delegate
	/// was stored; storing null removes a previous forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
			case 25: AIFStop = init; break;
			case 23: AIFStartAnimation = init; break;
			case 17: AIFLanding = init; break;
			case 26: AIFStopFlying = init; break;
			case 29: AIFWait = init; break;
			case 1: AIFAttack = init; break;
			case 15: AIFGlow = init; break;
			case 9: AIFEnableBreath = init; break;
			case 4: AIFAttackWizard = init; break;
			case 22: AIFSeekTarget = init; break;
			case 32: DIFDuration = init; break;
			case 36: DIFIfNotGrounded = init; break;
			case 34: DIFIfGrounded = init; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping as SetInitForward, for the per-tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
			case 25: ATFStop = tick; break;
			case 23: ATFStartAnimation = tick; break;
			case 17: ATFLanding = tick; break;
			case 26: ATFStopFlying = tick; break;
			case 29: ATFWait = tick; break;
			case 1: ATFAttack = tick; break;
			case 15: ATFGlow = tick; break;
			case 9: ATFEnableBreath = tick; break;
			case 4: ATFAttackWizard = tick; break;
			case 22: ATFSeekTarget = tick; break;
			case 32: DTFDuration = tick; break;
			case 36: DTFIfNotGrounded = tick; break;
			case 34: DTFIfGrounded = tick; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping again, for the delegates that replace the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
			case 25: ARFStop = reset; break;
			case 23: ARFStartAnimation = reset; break;
			case 17: ARFLanding = reset; break;
			case 26: ARFStopFlying = reset; break;
			case 29: ARFWait = reset; break;
			case 1: ARFAttack = reset; break;
			case 15: ARFGlow = reset; break;
			case 9: ARFEnableBreath = reset; break;
			case 4: ARFAttackWizard = reset; break;
			case 22: ARFSeekTarget = reset; break;
			case 32: DRFDuration = reset; break;
			case 36: DRFIfNotGrounded = reset; break;
			case 34: DRFIfGrounded = reset; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// A null target is ignored. Otherwise each of the thirteen ids is handed to the base overload
	/// with a name made of the node name followed by Action or Decorator.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 17, "LandingAction");
			base.ReflectForwards(target, 26, "StopFlyingAction");
			base.ReflectForwards(target, 29, "WaitAction");
			base.ReflectForwards(target, 1, "AttackAction");
			base.ReflectForwards(target, 15, "GlowAction");
			base.ReflectForwards(target, 9, "EnableBreathAction");
			base.ReflectForwards(target, 4, "AttackWizardAction");
			base.ReflectForwards(target, 22, "SeekTargetAction");
			base.ReflectForwards(target, 32, "DurationDecorator");
			base.ReflectForwards(target, 36, "IfNotGroundedDecorator");
			base.ReflectForwards(target, 34, "IfGroundedDecorator");
		}
	}
	/// <summary>
	/// Passes all 39 forward fields by reference to Resources.ClearDelegate together with target.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFLanding, target);
		Resources.ClearDelegate<TickForward>(ref ATFLanding, target);
		Resources.ClearDelegate<ResetForward>(ref ARFLanding, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFGlow, target);
		Resources.ClearDelegate<TickForward>(ref ATFGlow, target);
		Resources.ClearDelegate<ResetForward>(ref ARFGlow, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfNotGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfNotGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfNotGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
	}
	/// <summary>
	/// Root node: runs child 0 (Tick6), then child 1 (Tick5). Unlike the sequences Tick1 and Tick7,
	/// a child's success continues into the next child within the same Tick through recursion
	/// instead of returning Running. Example: Tick6 succeeds, so idx0 becomes 1 and Tick0 recurses
	/// into Tick5. If Tick5 then succeeds, idx0 becomes 2, Reset0 runs and Success is returned.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult r = BehaveResult.Success;
		switch (idx0) {
			case 0: r = Tick6(sender); break;
			case 1: r = Tick5(sender); break;
			// Reached only when idx0 is outside 0..1; the node resets and reports Success.
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch (r) {
			// Done:
			case BehaveResult.Success: {
				idx0++;
				if (idx0 >= 2) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				// After the increment idx0 is 1 here, so the recursive call ticks Tick5 in the
				// same pass.
				switch(idx0 - 1) {
					case 0: return Tick0(sender);
					case 1: return Tick0(sender);
					default: return BehaveResult.Running;
				}
			}
			// Failed
			case BehaveResult.Failure: {
				// Any child failure aborts the root and rewinds it to child 0.
				Reset0(sender);
				return BehaveResult.Failure;
			}
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Skipped when the root has not been ticked since its last reset. Otherwise both branches are
	/// reset, and each of those is itself a no-op if never entered.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0)
			return;
		// Root Reset
		idx0 = 0;
		Reset6(sender);
		Reset5(sender);
		rst0 = false;
	}
	/// <summary>
	/// Sequence of Tick2, then Tick3. A child's success advances idx1 but returns Running, so the
	/// next child starts on the following Tick. Example: Tick2 succeeds on tick 1, giving idx1 = 1
	/// and Running. Tick3 succeeds on tick 2, giving idx1 = 2, Reset1 and Success.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult r = BehaveResult.Success;
		switch (idx1) {
			case 0: r = Tick2(sender); break;
			case 1: r = Tick3(sender); break;
			default: Reset1(sender); return BehaveResult.Success;
		}
		switch (r) {
			// Done:
			case BehaveResult.Success: {
				idx1++;
				if (idx1 >= 2) {
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;	// Sequence
			}
			// Failed
			case BehaveResult.Failure: {
				Reset1(sender);
				return BehaveResult.Failure;
			}
			default: return BehaveResult.Running;
		}
	}
	private void Reset1(Tree sender) {
		if (!rst1)
			return;
		// Sequence Reset
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	/// <summary>
	/// Leaf for action 23 with string parameter "Fly fast". init2 is derived from the result: true
	/// after a finished call and false while Running, so the init forward is consulted only on the
	/// first tick of each run.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult r = sender.TickAgent(23, init2, sender, "Fly fast", 0f);
		// Recorded on sender, the tree whose TickAgent ran, after the call returns.
		sender.LastTickedAction = 23;
		init2 = r != BehaveResult.Running;
		if (r == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init2 and asks sender to reset action 23 with the same parameters used for ticking.
	/// </summary>
	private void Reset2(Tree sender) {
		if (!rst2)
			return;
		init2 = true;
		sender.ResetAgent(23, sender, "Fly fast", 0f);
		rst2 = false;
	}
	/// <summary>
	/// Leaf for action 22 with float parameter 12; init and reset are handled the same way as in
	/// Tick2.
	/// </summary>
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult r = sender.TickAgent(22, init3, sender, string.Empty, 12f);
		sender.LastTickedAction = 22;
		init3 = r != BehaveResult.Running;
		if (r == BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender) {
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent(22, sender, string.Empty, 12f);
		rst3 = false;
	}
	/// <summary>
	/// Ticks the embedded ref4 tree with the sender's agent and data and resets it when it finishes
	/// either way; Running is passed through unchanged.
	/// </summary>
	private BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult r = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (r) {
			case BehaveResult.Success: {
				Reset4(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset4(sender);
				return BehaveResult.Failure;
			}
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ref4 only if Tick4 has run since the last reset.
	/// </summary>
	private void Reset4(Tree sender) {
		if (!rst4)
			return;
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	/// <summary>
	/// Decorator 34 guarding ref8 through Tick8, where the condition result chooses the path. On
	/// Success the child is ticked and its outcome returned. On Failure the node resets and reports
	/// Success, so the root still completes. On Running the child is still ticked, but the node
	/// stays Running and only the child is reset when it finishes, so the child restarts on the
	/// next tick.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult r = sender.TickAgent(34, init5, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 34;
		switch (r) {
			case BehaveResult.Success: {
				switch (Tick8(sender)) {
					case BehaveResult.Success: {
						Reset5(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset5(sender);
						return BehaveResult.Failure;
					}
					// init5 false makes the next condition call a continuation rather than a fresh
					// start.
					default: init5 = false; return BehaveResult.Running;
				}
			}
			// Condition not met
			case BehaveResult.Failure: {
				Reset5(sender);
				return BehaveResult.Success;	// Failure treated as success
			}
			default: {
				switch (Tick8(sender)) {
					case BehaveResult.Success: {
						// While the condition is still Running the child's result is dropped; only
						// the child is reset, and init5 stays false.
						Reset8(sender);
						init5 = false;
						return BehaveResult.Running;
					}
					case BehaveResult.Failure: {
						Reset8(sender);
						init5 = false;
						return BehaveResult.Running;
					}
					default: init5 = false; return BehaveResult.Running;
				}
			}
		}
	}
	/// <summary>
	/// Resetting the decorator also resets its condition through sender and its child ref8.
	/// </summary>
	private void Reset5(Tree sender) {
		if (!rst5)
			return;
		init5 = true;
		sender.ResetAgent(34, sender, string.Empty, 0f);
		Reset8(sender);
		rst5 = false;
	}
	/// <summary>
	/// Decorator 36 guarding the sequence Tick7, with the same three-way handling as Tick5.
	/// Example: the condition returns Success and Tick7 returns Running, so init6 = false and the
	/// result is Running. On a later tick Tick7 succeeds, giving Reset6 and Success, which lets
	/// Tick0 move on to Tick5 in the same call.
	/// </summary>
	private BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult r = sender.TickAgent(36, init6, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 36;
		switch (r) {
			case BehaveResult.Success: {
				switch (Tick7(sender)) {
					case BehaveResult.Success: {
						Reset6(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset6(sender);
						return BehaveResult.Failure;
					}
					default: init6 = false; return BehaveResult.Running;
				}
			}
			// Condition not met
			case BehaveResult.Failure: {
				// The sequence is not run on this pass, and the root continues to Tick5 at once.
				Reset6(sender);
				return BehaveResult.Success;	// Failure treated as success
			}
			default: {
				switch (Tick7(sender)) {
					case BehaveResult.Success: {
						Reset7(sender);
						init6 = false;
						return BehaveResult.Running;
					}
					case BehaveResult.Failure: {
						Reset7(sender);
						init6 = false;
						return BehaveResult.Running;
					}
					default: init6 = false; return BehaveResult.Running;
				}
			}
		}
	}
	/// <summary>
	/// Restores init6, resets condition 36 through sender, then rewinds the sequence Tick7.
	/// </summary>
	private void Reset6(Tree sender) {
		if (!rst6)
			return;
		init6 = true;
		sender.ResetAgent(36, sender, string.Empty, 0f);
		Reset7(sender);
		rst6 = false;
	}
	/// <summary>
	/// Sequence of Tick1, the nested action sequence, then Tick4, the ref4 tree. Like Tick1 it
	/// advances at most one child per Tick.
	/// </summary>
	private BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult r = BehaveResult.Success;
		switch (idx7) {
			case 0: r = Tick1(sender); break;
			case 1: r = Tick4(sender); break;
			default: Reset7(sender); return BehaveResult.Success;
		}
		switch (r) {
			// Done:
			case BehaveResult.Success: {
				idx7++;
				if (idx7 >= 2) {
					Reset7(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;	// Sequence
			}
			// Failed
			case BehaveResult.Failure: {
				Reset7(sender);
				return BehaveResult.Failure;
			}
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds to child 0 and resets both children, each of which skips itself if never entered.
	/// </summary>
	private void Reset7(Tree sender) {
		if (!rst7)
			return;
		// Sequence Reset
		idx7 = 0;
		Reset1(sender);
		Reset4(sender);
		rst7 = false;
	}
	/// <summary>
	/// Same pass-through handling as Tick4, applied to ref8.
	/// </summary>
	private BehaveResult Tick8(Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult r = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (r) {
			case BehaveResult.Success: {
				Reset8(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset8(sender);
				return BehaveResult.Failure;
			}
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ref8 only if Tick8 has run since the last reset.
	/// </summary>
	private void Reset8(Tree sender) {
		if (!rst8)
			return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
#endregion
}

/// <summary>
/// Runs a two-step sequence named "NPC/WizardBlast": first the below_high_swing animation through
/// StartAnimation, then AttackWizard with "MagicBlast" as its string parameter. Tick0 steps idx0
/// through the children, and after a success it calls itself, so the next step or the final Success
/// happens in the same Tick. A Running child keeps its place for the next Tick, and a Failure
/// resets the sequence. Leaves call back into TickAgent and ResetAgent, which route the two action
/// ids to bound forward delegates or the active agent; a Reset during a tick is deferred until Tick
/// returns.
/// </summary>
public class BTBehaviourLibraryNPCT90 : Behave.Runtime.Tree {
	/// <summary>
	/// Float argument of the action being dispatched; it is meaningful only during TickAgent or
	/// ResetAgent.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data are bound only while Tick or Reset runs.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive and resetRequest together postpone a Reset that arrives while Tick is running.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Init, tick and reset forwards for each of the two dispatched actions; null entries make
	/// TickAgent and ResetAgent fall back to the active agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFAttackWizard;
	private Behave.Runtime.TickForward ATFAttackWizard;
	private Behave.Runtime.ResetForward ARFAttackWizard;
	/// <summary>
	/// Current sequence child: 0 animation, 1 attack; 2 or more means finished.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN marks node N as entered since its last reset, so ResetN skips untouched nodes.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// initN is true until leaf N returns Running, so TickAgent receives init true only on the
	/// first tick of each run.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;

	/// <summary>
	/// Sets runtime state to starting values, initialises Core and binds the agent; with
	/// reflectAgent true the agent also becomes the ReflectForwards target.
	/// </summary>
	internal BTBehaviourLibraryNPCT90 (Behave.Runtime.IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Behave.Runtime.Core.Init ();
		base.Init (agent);
		if (reflectAgent) {
			ReflectForwards (agent);
		}
	}

	internal BTBehaviourLibraryNPCT90 (Behave.Runtime.IAgent agent) : this (agent, true) {
	}

	/// <summary>
	/// Initialises Core only; no agent is bound.
	/// </summary>
	internal BTBehaviourLibraryNPCT90 () {
		Behave.Runtime.Core.Init ();
	}

	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}

	public override bool TickActive {
		get {
			return tickActive;
		}
	}

	public override int ActiveContext {
		get {
			return (int)activeContext;
		}

		set {
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}

	/// <summary>
	/// Fixed tick frequency reported to the runtime: 1.
	/// </summary>
	public override float Frequency {
		get {
			return 1f;
		}
	}

	public override int ActiveID {
		get {
			return activeID;
		}
	}

	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}

	public override Behave.Runtime.IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}

	public override object ActiveData {
		get {
			return activeData;
		}
	}

	public override int LastTicked {
		get {
			return lastTicked;
		}
	}

	/// <summary>
	/// Either last-ticked setter also overwrites lastTicked with the same integer value.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}

		set {
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}

		set {
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	public override string Name {
		get {
			return "NPC/WizardBlast";
		}
	}

	public override string ToString () {
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	public override bool TickInit {
		get {
			return init;
		}
	}

	public override Behave.Runtime.Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override int DataSize {
		get {
			return 46;
		}
	}

	public override bool DebugAvailable {
		get {
			return false;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	public override bool Plugged {
		get {
			return true;
		}

		set {
		}
	}

	/// <summary>
	/// Each node here clears activeReferenceTree, whatever the id.
	/// </summary>
	private void SetActiveComponent (int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Binds agent and data, stamps the time and runs the root, then clears the bindings before
	/// carrying out any deferred reset.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0 (sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset recorded during the tick runs now, after the result has been computed.
		if (resetRequest) {
			Reset (agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Resetting mid-tick would clear idx0 and the init flags under nodes that are still executing,
	/// so the request is only recorded.
	/// </summary>
	public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0 (sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// An init forward can only veto with Failure; otherwise the tick forward, or without one the
	/// active agent's Tick, gives the result. Unknown ids log an error and fail. The id and
	/// parameters are cleared before returning.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent (int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			if (init && AIFStartAnimation != null && AIFStartAnimation (sender) == Behave.Runtime.BehaveResult.Failure) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFStartAnimation != null) {
				result = ATFStartAnimation (sender);
			}
			else {
				result = sender.ActiveAgent.Tick (sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.AttackWizard:
			if (init && AIFAttackWizard != null && AIFAttackWizard (sender) == Behave.Runtime.BehaveResult.Failure) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFAttackWizard != null) {
				result = ATFAttackWizard (sender);
			}
			else {
				result = sender.ActiveAgent.Tick (sender);
			}
			break;
		default:
			Behave.Runtime.Resources.LogError ("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// A bound reset forward handles the id and returns at once; otherwise, and for unknown ids,
	/// the active agent's Reset is called.
	/// </summary>
	public override void ResetAgent (int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			if (ARFStartAnimation != null) {
				ARFStartAnimation (sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.AttackWizard:
			if (ARFAttackWizard != null) {
				ARFAttackWizard (sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset (sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Returns false and changes nothing for ids other than the two actions; SetTickForward and
	/// SetResetForward use the same mapping.
	/// </summary>
	public override bool SetInitForward (int id, Behave.Runtime.TickForward init) {
		switch (id) {
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.AttackWizard:
			AIFAttackWizard = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward (int id, Behave.Runtime.TickForward tick) {
		switch (id) {
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.AttackWizard:
			ATFAttackWizard = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward (int id, Behave.Runtime.ResetForward reset) {
		switch (id) {
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.AttackWizard:
			ARFAttackWizard = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Calls the base overload once per action id, each with its name string; a null target is
	/// ignored.
	/// </summary>
	public override void ReflectForwards (object target) {
		if (target == null) {
			return;
		}
		ReflectForwards (target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimation, "StartAnimationAction");
		ReflectForwards (target, (int)BLBehaviourLibraryNPC.ActionType.AttackWizard, "AttackWizardAction");
	}

	/// <summary>
	/// All six forward fields are passed by reference to Resources.ClearDelegate with the target.
	/// </summary>
	public override void ResetForwards (object target) {
		Behave.Runtime.Resources.ClearDelegate (ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate (ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate (ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate (ref AIFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate (ref ATFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate (ref ARFAttackWizard, target);
	}

	/// <summary>
	/// Trace: tick 1 the animation is Running, so Running is returned with idx0 still 0. On tick 2
	/// the animation succeeds, so idx0 = 1 and Tick0 recurses into the attack. If the attack
	/// succeeds, idx0 = 2 ≥ 2, then Reset0 runs and Success is returned.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0 (Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent (0);
		Behave.Runtime.BehaveResult result;
		switch (this.idx0) {
		case 0:
			result = Tick1 (sender);
			break;
		case 1:
			result = Tick2 (sender);
			break;
		default:
			Reset0 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result) {
		case Behave.Runtime.BehaveResult.Success:
			idx0++;
			if (idx0 >= 2) {
				Reset0 (sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// Here idx0 - 1 is 0 or 1, so both cases recurse into Tick0 and run the next child at
			// once.
			switch (idx0 - 1) {
			case 0:
				return Tick0 (sender);
			case 1:
				return Tick0 (sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset0 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds the sequence and resets both leaves; untouched leaves are skipped by their rst
	/// flags.
	/// </summary>
	private void Reset0 (Behave.Runtime.Tree sender) {
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1 (sender);
		Reset2 (sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf playing below_high_swing; a finished result resets it so the next run passes init true
	/// again.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1 (Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent (1);
		Behave.Runtime.BehaveResult result = sender.TickAgent ((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init1, sender, @"below_high_swing", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		// Only a Running result keeps init1 false, carrying the run on to the next tick.
		init1 = result == Behave.Runtime.BehaveResult.Running ? false : true;
		switch (result) {
		case Behave.Runtime.BehaveResult.Success:
			Reset1 (sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset1 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset1 (Behave.Runtime.Tree sender) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent ((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, @"below_high_swing", 0);
		rst1 = false;
	}

	/// <summary>
	/// Leaf performing AttackWizard with "MagicBlast"; it follows the same init and reset pattern
	/// as Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2 (Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent (2);
		Behave.Runtime.BehaveResult result = sender.TickAgent ((int)BLBehaviourLibraryNPC.ActionType.AttackWizard, init2, sender, "MagicBlast", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.AttackWizard;
		init2 = result == Behave.Runtime.BehaveResult.Running ? false : true;
		switch (result) {
		case Behave.Runtime.BehaveResult.Success:
			Reset2 (sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Restores init2 and resets AttackWizard with the same string used when ticking.
	/// </summary>
	private void Reset2 (Behave.Runtime.Tree sender) {
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent ((int)BLBehaviourLibraryNPC.ActionType.AttackWizard, sender, "MagicBlast", 0);
		rst2 = false;
	}
}

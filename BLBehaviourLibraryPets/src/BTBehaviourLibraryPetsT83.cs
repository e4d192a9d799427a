using Behave.Runtime;

public class BTBehaviourLibraryPetsT83 : Tree {
	
	private float    activeFloatParameter;
	private IAgent   activeAgent;
	private object   activeData;
	private Tree     activeReferenceTree;
	private float    lastTickTime;
	private int      lastTicked;
	private bool     tickActive;
	private bool     resetRequest;
	private bool     init;
	
	private int               activeComponent         = -1;
	private int               activeID                = -1;
	private string            activeStringParameter   = string.Empty;
	private BLBehaviourLibraryPets.ContextType  activeContext           = BLBehaviourLibraryPets.ContextType.Unknown; 
	private BLBehaviourLibraryPets.ActionType   lastTickedAction        = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType   lastTickedDecorator     = BLBehaviourLibraryPets.DecoratorType.Unknown;

	private TickForward  AIFStop;
	private TickForward  ATFStop;
	private ResetForward ARFStop;
	private TickForward  AIFStartAnimation;
	private TickForward  ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward  AIFWait;
	private TickForward  ATFWait;
	private ResetForward ARFWait;
	private TickForward  AIFTeleportToTarget;
	private TickForward  ATFTeleportToTarget;
	private ResetForward ARFTeleportToTarget;
	private TickForward  AIFAttackWizard;
	private TickForward  ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	private TickForward  AIFDragonSeekTarget;
	private TickForward  ATFDragonSeekTarget;
	private ResetForward ARFDragonSeekTarget;
	private TickForward  DIFWhileTargetNotInRange;
	private TickForward  DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward  DIFWhileTargetInRange;
	private TickForward  DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	
	private int  idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private int  idx3;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	
	
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	
	private BTBehaviourLibraryPetsT89 ref4 = new BTBehaviourLibraryPetsT89();
	private BTBehaviourLibraryPetsT82 ref5 = new BTBehaviourLibraryPetsT82();
	private BTBehaviourLibraryPetsT82 ref6 = new BTBehaviourLibraryPetsT82();
	private BTBehaviourLibraryPetsT82 ref7 = new BTBehaviourLibraryPetsT82();
	
	private bool init8 = true;
	private BTBehaviourLibraryPetsT90 ref9 = new BTBehaviourLibraryPetsT90();
	
	internal BTBehaviourLibraryPetsT83() {
		Core.Init();
	}
	
	internal BTBehaviourLibraryPetsT83(IAgent agent) : this(agent, true) {}
	
	/// <summary>
	/// With reflectAgent true, agent methods matching the naming pattern are bound as forwards
	/// right away. With false, forwards must be bound through the Set*Forward methods, or nodes use
	/// the agent's generic Tick and Reset.
	/// </summary>
	internal BTBehaviourLibraryPetsT83(IAgent agent, bool reflectAgent) {
		Core.Init();
		Init (agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	
	public override System.Type  LibraryActions {
		get {
			return typeof (BLBehaviourLibraryPets.ActionType);
		}
	}
	
	/// <summary>
	/// Gets if this instance is currently active in the tick loop.
	/// </summary>
	public override bool     TickActive {
		get {
			return tickActive;
		}
	}
	
	/// <summary>
	/// Gets or sets the active context of the tree.
	/// </summary>
	public override int      ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	
	/// <summary>
	/// Gets the execution frequency of the tree.
	/// </summary>
	public override float    Frequency {
		get {
			// Fixed ticking frequency value reported to the Behave runtime.
			return 5.0f;
		}
	}
	
	/// <summary>
	/// Gets the identifier of the active node being processed.
	/// </summary>
	/// <value>
	/// The identifier of the active node.
	/// </value>
	public override int      ActiveID {
		get {
			return activeID;
		}
	}
	
	/// <summary>
	/// Gets the string parameter data for the active node.
	/// </summary>
	/// <value>
	/// The string parameter data.
	/// </value>
	public override string   ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}
	
	/// <summary>
	/// Gets the float parameter data for the active node.
	/// </summary>
	/// <value>
	/// The float parameter data.
	/// </value>
	public override float    ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}
	
	/// <summary>
	/// Gets the agent that is currently ticked.
	/// </summary>
	/// <value>
	/// The agent.
	/// </value>
	public override IAgent   ActiveAgent {
		get {
			return activeAgent;
		}
	}
	
	/// <summary>
	/// Gets the data that is associated with the current agent tick.
	/// </summary>
	/// <value>
	/// The data.
	/// </value>
	public override object   ActiveData {
		get {
			return activeData;
		}
	}
	
	/// <summary>
	/// Gets the unique identifier of the last node that was ticked or evaluated.
	/// </summary>
	/// <value>
	/// The last ticked id.
	/// </value>
	public override int      LastTicked {
		get {
			return lastTicked;
		}
	}
	
	/// <summary>
	/// Gets the unique identifier of the last action node that was ticked.
	/// </summary>
	/// <value>
	/// The last ticked action.
	/// </value>
	public override int      LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			// Setting the last ticked action also overwrites lastTicked, so LastTicked reflects
			// whichever of action or decorator was set most recently.
			lastTicked = (int)lastTickedAction;
		}
	}
	
	/// <summary>
	/// Gets the unique identifier of the last decorator that was ticked.
	/// </summary>
	/// <value>
	/// The last ticked decorator.
	/// </value>
	public override int      LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	/// <summary>
	/// Gets the time of the last agent tick.
	/// </summary>
	/// <value>
	/// The last tick time.
	/// </value>
	public override float    LastTickTime {
		get {
			return lastTickTime;
		}
	}
	
	/// <summary>
	/// Gets the group and tree name.
	/// </summary>
	/// <value>
	/// The name.
	/// </value>
	public override string   Name {
		get {
			return "MATI/ChaseEnemy";
		}
	}
	
	/// <summary>
	/// Returns a <see cref="System.String"/> that represents the current <see cref="BehaviorTree"/>.
	/// </summary>
	/// <returns>A <see cref="System.String"/> that represents the current <see cref="BehaviorTree"/>.</returns>
	public override string ToString() { return Name; }
	
	/// <summary>
	/// Gets the unique index of the active composite in the tree.
	/// </summary>
	/// <value>
	/// The index of the current composite.
	/// </value>
	public override int      ActiveComponent {
		get {
			return activeComponent;
		}
	}
	
	/// <summary>
	/// Gets if this instance is at tick start or not.
	/// </summary>
	public override bool     TickInit {
		get {
			return init;
		}
	}
	
	/// <summary>
	/// Gets the currently active reference tree.
	/// </summary>
	/// <value>
	/// The active reference tree.
	/// </value>
	public override Tree     ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}
	
	/// <summary>
	/// Gets the serialization data size.
	/// </summary>
	/// <value>
	/// The size of the asset data.
	/// </value>
	public override int      DataSize {
		get {
			// Fixed serialized size reported to the runtime; AssetData still returns null and
			// DebugAvailable is false.
			return 362;
		}
	}
	
	/// <summary>
	/// Gets if the tree has debug information for visual debugging / breakpoints.
	/// </summary>
	/// <value>
	/// Whether debug info exists for this tree.
	/// </value>
	public override bool     DebugAvailable {
		get {
			return false;
		}
	}
	
	/// <summary>
	/// Gets the serialized tree asset data.
	/// </summary>
	/// <value>
	/// The serialized data.
	/// </value>
	public override byte[]   AssetData {
		get {
			return null;
		}
	}
	
	/// <summary>
	/// Gets or sets if the tree should be ticked.
	/// </summary>
	/// <value>
	/// Whether the tree is plugged into the execution graph.
	/// </value>
	public override bool     Plugged     {
		get {
			return true;
		}
		// Assignments are ignored; the tree always reports itself as plugged.
		set {
		}
	}
	#region private methods
	/// <summary>
	/// Records the active composite index and, for indices 4, 5, 6, 7 and 9 (the nodes that run
	/// referenced trees), exposes that tree through ActiveReferenceTree. Every other index clears
	/// it.
	/// </summary>
	private void SetActiveComponent (int id) {
		activeComponent = id;
		switch (id) {
		case 4:
			activeReferenceTree = ref4;
			break;
		case 5:
			activeReferenceTree = ref5;
			break;
		case 6:
			activeReferenceTree = ref6;
			break;
		case 7:
			activeReferenceTree = ref7;
			break;
		case 9:
			activeReferenceTree = ref9;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}
	#endregion
	/// <summary>
	/// Run the beaviour tree for the specified agent.
	/// </summary>
	/// <param name='agent'>
	/// The agent that should be ticked.
	/// </param>
	/// <param name='sender'>
	/// Reference to the <see cref=" BehaviorTree"/> that originally initiated the tick.
	/// </param>
	/// <param name='data'>
	/// The user-defined data that is passed along with the tick.
	/// </param>

	public override BehaveResult Tick (IAgent agent, Tree sender, object data) {
		// tickActive must be set before Tick0 runs so that a Reset requested during the tick is
		// deferred through resetRequest instead of clearing node state mid-evaluation. The
		// deferred reset runs after the active fields are cleared.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		var res = Tick0 (sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) Reset (agent, sender, data);
		return res;
	}

	/// <summary>
	/// Reset trees and/or agents. This will cause them to restart their evaluation.
	/// </summary>
	/// <param name='agent'>
	/// The agent that should be reset, if any.
	/// </param>
	/// <param name='sender'>
	/// Reference to the <see cref=" BehaviorTree"/> that originally requested the reset.
	/// </param>
	/// <param name='data'>
	/// The user-defined data that is passed along with the reset.
	/// </param>
	public override void Reset (IAgent agent, Tree sender, object data) {
		// Called during this tree's own tick, the reset is only recorded here. Tick performs it
		// once evaluation returns.
		if (tickActive) { resetRequest = true; return; }
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0 (sender);
		activeData = null;
		activeAgent = null;
		// After a reset the last ticked action and decorator and the active context read Unknown,
		// while lastTicked keeps its previous value.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	/// <summary>
	/// Tick the specified action node id for agents managed in the library.
	/// </summary>
	/// <param name='id'>
	/// The unique node identifier.
	/// </param>
	/// <param name='init'>
	/// Indicating to the agent if this is the first time the action gets evaluate.
	/// </param>
	/// <param name='sender'>
	/// Reference to the <see cref=" BehaviorTree"/> that originally requested the tick.
	/// </param>
	/// <param name='stringParameter'>
	/// String parameter data (can be empty).
	/// </param>
	/// <param name='floatParameter'>
	/// Float parameter data (can be zero).
	/// </param>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// Dispatch order per node: on init, a bound init forward that returns Failure fails the
		// node at once, and the tick forward is skipped for that call. Otherwise the bound tick
		// forward decides the result. With no tick forward, the agent's generic Tick handles the
		// node. Ids that are not one of the eight listed ones log an error and fail.
		var res =  BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case (int)BLBehaviourLibraryPets.ActionType.Stop:
			// When the init forward returns anything other than Failure, the tick forward (or the
			// generic agent tick) still runs in the same call.
			if (init && AIFStop != null && AIFStop (sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			} else if (ATFStop != null) {
				res = ATFStop (sender);
			} else {
				res = sender.ActiveAgent.Tick (sender);
			}
			break;
		case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			if (init && AIFStartAnimation != null && AIFStartAnimation (sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			} else if (ATFStartAnimation != null) {
				res = ATFStartAnimation (sender);
			} else {
				res = sender.ActiveAgent.Tick (sender);
			}
			break;
		case (int)BLBehaviourLibraryPets.ActionType.Wait:
			if (init && AIFWait != null && AIFWait (sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			} else if (ATFWait != null) {
				res = ATFWait (sender);
			} else {
				res = sender.ActiveAgent.Tick (sender);
			}
			break;
		case (int)BLBehaviourLibraryPets.ActionType.TeleportToTarget:
			if (init && AIFTeleportToTarget != null && AIFTeleportToTarget (sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			} else if (ATFTeleportToTarget != null) {
				res = ATFTeleportToTarget (sender);
			} else {
				res = sender.ActiveAgent.Tick (sender);
			}
			break;
		case (int)BLBehaviourLibraryPets.ActionType.AttackWizard:
			if (init && AIFAttackWizard != null && AIFAttackWizard (sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			} else if (ATFAttackWizard != null) {
				res = ATFAttackWizard (sender);
			} else {
				res = sender.ActiveAgent.Tick (sender);
			}
			break;
		case (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget:
			if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget (sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			} else if (ATFDragonSeekTarget != null) {
				res = ATFDragonSeekTarget (sender);
			} else {
				res = sender.ActiveAgent.Tick (sender);
			}
			break;
		case (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange:
			if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange (sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			} else if (DTFWhileTargetNotInRange != null) {
				res = DTFWhileTargetNotInRange (sender);
			} else {
				res = sender.ActiveAgent.Tick (sender);
			}
			break;
		case (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange:
			if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange (sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			} else if (DTFWhileTargetInRange != null) {
				res = DTFWhileTargetInRange (sender);
			} else {
				res = sender.ActiveAgent.Tick (sender);
			}
			break;
		default:
			Resources.LogError ("Tree evaluation error: Invalid ID: " + id);
			res = BehaveResult.Failure;
			break;
		}
		// reset all states
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return res;
	}
	
	/// <summary>
	/// Tick the specified action node id for agents managed in the library.
	/// </summary>
	/// <param name='id'>
	/// The unique node identifier.
	/// </param>
	/// <param name='sender'>
	/// Reference to the <see cref=" BehaviorTree"/> that originally requested the tick.
	/// </param>
	/// <param name='stringParameter'>
	/// String parameter data (can be empty).
	/// </param>
	/// <param name='floatParameter'>
	/// Float parameter data (can be zero).
	/// </param>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case (int)BLBehaviourLibraryPets.ActionType.Stop:
			if (ARFStop != null) {
				ARFStop (sender);
				// With a bound reset forward, the method returns early. activeStringParameter and
				// activeFloatParameter keep this call's values, and only activeID is cleared.
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			if (ARFStartAnimation != null) {
				ARFStartAnimation (sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPets.ActionType.Wait:
			if (ARFWait != null) {
				ARFWait (sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPets.ActionType.TeleportToTarget:
			if (ARFTeleportToTarget != null) {
				ARFTeleportToTarget (sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPets.ActionType.AttackWizard:
			if (ARFAttackWizard != null) {
				ARFAttackWizard (sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget:
			if (ARFDragonSeekTarget != null) {
				ARFDragonSeekTarget (sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange:
			if (DRFWhileTargetNotInRange != null) {
				DRFWhileTargetNotInRange (sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange:
			if (DRFWhileTargetInRange != null) {
				DRFWhileTargetInRange (sender);
				activeID = -1;
				return;
			}
			break;
		default:
			break;
		}
		// Reached when no reset forward is bound or the id is unknown. Unknown ids fall through to
		// the agent's generic Reset without an error, unlike TickAgent.
		sender.ActiveAgent.Reset (sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Sets the initialize forward if it is defined on the agent.
	/// </summary>
	/// <returns>
	/// <c>true</c>, if init forward method was set, <c>false</c> otherwise.
	/// </returns>
	/// <param name='id'>
	/// The action id.
	/// </param>
	/// <param name='init'>
	/// The init forward.
	/// </param>
	public override bool SetInitForward (int id, TickForward init) {
		// Returns false for ids this library does not know, and leaves every forward unchanged.
		// Passing null clears the forward, so the node falls back to the agent's generic handling.
		switch (id) {
		case (int)BLBehaviourLibraryPets.ActionType.Stop:
			AIFStop = init;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.Wait:
			AIFWait = init;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.TeleportToTarget:
			AIFTeleportToTarget = init;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.AttackWizard:
			AIFAttackWizard = init;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget:
			AIFDragonSeekTarget = init;
			break;
		case (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange:
			DIFWhileTargetNotInRange = init;
			break;
		case (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange:
			DIFWhileTargetInRange = init;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Sets the tick forward if it is defined on the agent.
	/// </summary>
	/// <returns>
	/// <c>true</c>, if tick forward method was set, <c>false</c> otherwise.
	/// </returns>
	/// <param name='id'>
	/// The action id.
	/// </param>
	/// <param name='tick'>
	/// The init forward.
	/// </param>
	public override bool SetTickForward (int id, TickForward tick) {
		switch (id) {
		case (int)BLBehaviourLibraryPets.ActionType.Stop:
			ATFStop = tick;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.Wait:
			ATFWait = tick;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.TeleportToTarget:
			ATFTeleportToTarget = tick;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.AttackWizard:
			ATFAttackWizard = tick;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget:
			ATFDragonSeekTarget = tick;
			break;
		case (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange:
			DTFWhileTargetNotInRange = tick;
			break;
		case (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange:
			DTFWhileTargetInRange = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Sets the reset forward if it is defined on the agent.
	/// </summary>
	/// <returns>
	/// <c>true</c>, if reset forward method was set, <c>false</c> otherwise.
	/// </returns>
	/// <param name='id'>
	/// The action id.
	/// </param>
	/// <param name='reset'>
	/// The reset forward.
	/// </param>
	public override bool SetResetForward (int id, ResetForward reset) {
		switch (id) {
		case (int)BLBehaviourLibraryPets.ActionType.Stop:
			ARFStop = reset;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.Wait:
			ARFWait = reset;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.TeleportToTarget:
			ARFTeleportToTarget = reset;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.AttackWizard:
			ARFAttackWizard = reset;
			break;
		case (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget:
			ARFDragonSeekTarget = reset;
			break;
		case (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange:
			DRFWhileTargetNotInRange = reset;
			break;
		case (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange:
			DRFWhileTargetInRange = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Try to find any suitable methods on the agent and set the delegates for optimized access.
	/// </summary>
	/// <param name='target'>
	/// The agent causing the reflection calls.
	/// </param>
	public override void ReflectForwards (object target) {
		if (target != null) {
			// The agent method names follow the pattern <Node>Action for actions and
			// <Node>Decorator for decorators. An agent method named this way is bound to the
			// matching id through the base class.
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Wait, "WaitAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.TeleportToTarget, "TeleportToTargetAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.AttackWizard, "AttackWizardAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget, "DragonSeekTargetAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange, "WhileTargetInRangeDecorator");
		}
	}
	
	/// <summary>
	/// Resets the forwards that are associated with the given agent..
	/// </summary>
	/// <param name='target'>
	/// The agent causing the request.
	/// </param>
	public override void ResetForwards (object target) {
		// Each forward is cleared with respect to the given target; the rule for what is removed
		// belongs to Resources.ClearDelegate.
		Resources.ClearDelegate<TickForward> (ref AIFStop, target);
		Resources.ClearDelegate<TickForward> (ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward> (ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward> (ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward> (ref AIFWait, target);
		Resources.ClearDelegate<TickForward> (ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward> (ref AIFTeleportToTarget, target);
		Resources.ClearDelegate<TickForward> (ref ATFTeleportToTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFTeleportToTarget, target);
		Resources.ClearDelegate<TickForward> (ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward> (ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward> (ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward> (ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward> (ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward> (ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward> (ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward> (ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
	}
	#region tick
	/// <summary>
	/// Root sequence over three children in order: seek target (Tick1), in-range branch (Tick2),
	/// out-of-range branch (Tick8). idx0 holds the child to resume, so a Running child is ticked
	/// again next call instead of restarting from the first. Any out-of-range idx0 resets the
	/// sequence and reports Success.
	/// </summary>
	private BehaveResult Tick0 (Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult res;
		switch (idx0) {
		case 0: res = Tick1(sender); break;
		case 1: res = Tick2(sender); break;
		case 2: res = Tick8(sender); break;
		default: Reset0(sender); return BehaveResult.Success;
		}
		// A child's Success advances idx0 but this call still returns Running, so the next child
		// only runs on the following tick. After the third child succeeds (idx0 reaches 3) the
		// whole sequence resets and reports Success, and the next tick starts over at child 0.
		if (res == BehaveResult.Success) { idx0++; if (idx0 >= 3) {Reset0(sender); return BehaveResult.Success;} return BehaveResult.Running; }
		if (res == BehaveResult.Failure) { Reset0(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}
	private void Reset0 (Tree sender) {
		// The rstN flags make every ResetN a no-op unless its node was ticked since the last
		// reset, so resetting an untouched branch never forwards a reset to the agent or to a
		// referenced tree.
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset8(sender);
		rst0 = false;
	}
	/*
<DragonSeekTarget/>
	*/
	private BehaveResult Tick1 (Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		// The init flag is true on the first tick after a reset or after a finished result, and
		// false while the action keeps returning Running. This lets the agent's init forward run
		// only once per activation.
		var res = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget, init1, sender, string.Empty, 1);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget;
		init1 = (res != BehaveResult.Running);
		if (res == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
		if (res == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset1 (Tree sender) {
		if (!rst1) return;
		init1 = true;
		// The reset uses the same DragonSeekTarget id that Tick1 ticks, so it reaches that
		// action in ResetAgent.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget, sender, string.Empty, 1);
		rst1 = false;
	}
	private BehaveResult Tick2 (Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// Decorator gate for the in-range branch. Success runs the priority selector and passes
		// its result through. Failure resets the branch and reports Success to the root sequence,
		// so an unmet condition counts as done rather than failed. Running keeps ticking the child
		// but never lets its result end the branch.
		var dec = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange, init2, sender, string.Empty, 8);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange;
		switch (dec) {
		case BehaveResult.Success: switch (Tick3(sender)) { case BehaveResult.Success: Reset2(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure; default : init2 = false; return BehaveResult.Running; }
		case BehaveResult.Failure: Reset2(sender); return BehaveResult.Success;
		// While the decorator reports Running, a finished child (Success or Failure, via the goto)
		// is only reset so it restarts next tick. The branch itself stays Running until the
		// decorator returns Success or Failure.
		default : switch (Tick3(sender)) { case BehaveResult.Success: Reset3(sender); break; case BehaveResult.Failure: goto case BehaveResult.Success; } init2 = false; return BehaveResult.Running;
		}
	}
	private void Reset2 (Tree sender) {
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange, sender, string.Empty, 8);
		Reset3(sender);
		rst2 = false;
	}
	private BehaveResult Tick3 (Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		// The priority choice is made only when init3 is true, i.e. on the first tick after a
		// reset or finish. While the chosen child keeps running, idx3 stays fixed and the
		// selection is not re-evaluated. PriorityOutput1 to 4 map to children 4 to 7. Unknown or
		// any other value fails the selector without ticking a child. The int array is passed to
		// the agent as is and read only by SelectTopPriority.
		if (init3) switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 2, 3, 0, 1, 2, 3, 1, 3, 0, 2, 3, 0, 2, 1, 3, 4, 5, 6})) { case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx3 = 4; break; case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx3 = 5; break; case BLBehaviourLibraryPets.PriorityType.PriorityOutput3: idx3 = 6; break; case BLBehaviourLibraryPets.PriorityType.PriorityOutput4: idx3 = 7; break; case BLBehaviourLibraryPets.PriorityType.Unknown: return BehaveResult.Failure; default: return BehaveResult.Failure; }
		// If idx3 is not 4 to 7, no child runs and res stays Failure, which resets the selector.
		var res = BehaveResult.Failure;
		switch(idx3) {
		case 4: res = Tick4(sender); break;
		case 5: res = Tick5(sender); break;
		case 6: res = Tick6(sender); break;
		case 7: res = Tick7(sender); break;
		}
		switch (res) {
		case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
		// init3 is cleared only on Running, so the next tick resumes the same child instead of
		// choosing a priority again.
		case BehaveResult.Running: init3 = false; return BehaveResult.Running;
		default: return BehaveResult.Failure;
		}
	}
	private void Reset3 (Tree sender) {
		if (!rst3) return;
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst3 = false;
	}
	private BehaveResult Tick4 (Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		// Sub-trees are ticked with the sender's agent and data, not with this tree's fields. This
		// keeps the originating tree's context when this tree itself runs as a reference.
		var res = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (res) {
		case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	private void Reset4 (Tree sender) {
		if (!rst4) return;
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	private BehaveResult Tick5 (Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		var res = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (res) {
		case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	private void Reset5 (Tree sender) {
		if (!rst5) return;
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst5 = false;
	}
	private BehaveResult Tick6 (Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		var res = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (res) {
		case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	private void Reset6 (Tree sender) {
		if (!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}
	private BehaveResult Tick7 (Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		var res = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (res) {
		case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	private void Reset7 (Tree sender) {
		if (!rst7) return;
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst7 = false;
	}
	private BehaveResult Tick8 (Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		// Mirror of Tick2 for the out-of-range branch: the decorator's Failure is reported upward
		// as Success, and while the decorator is Running a finished child is only restarted.
		var dec = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange, init8, sender, string.Empty, 8);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange;
		switch (dec) {
		case BehaveResult.Success: switch (Tick9(sender)) { case BehaveResult.Success: Reset8(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure; default : init8 = false; return BehaveResult.Running; }
		case BehaveResult.Failure: Reset8(sender); return BehaveResult.Success;
		default : switch (Tick9(sender)) { case BehaveResult.Success: Reset9(sender); break; case BehaveResult.Failure: goto case BehaveResult.Success; } init8 = false; return BehaveResult.Running;
		}
	}
	private void Reset8 (Tree sender) {
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange, sender, string.Empty, 8);
		Reset9(sender);
		rst8 = false;
	}
	private BehaveResult Tick9 (Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		var res = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (res) {
		case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	private void Reset9 (Tree sender) {
		if (!rst9) return;
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}
	#endregion
}

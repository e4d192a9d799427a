/*
 * Runs one fixed behaviour tree for an agent. Each Tick walks a hard-wired hierarchy of sequences,
 * decorators, actions and nested reference trees. The stackIdx and init fields let a node that
 * reported Running resume where it stopped on the next tick. Action and decorator nodes do no work
 * themselves: they call sender.TickAgent or sender.ResetAgent with a numeric ID, and this class
 * routes each ID to a delegate installed by SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, falling back to the sender's active agent when none is bound. A Reset that
 * arrives while Tick is running is deferred until the evaluation unwinds, and each ResetN only
 * undoes work its TickN has done since the last reset.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT133 : Tree {
	/// <summary>
	/// Float argument of the action or decorator being dispatched by TickAgent or ResetAgent.
	/// TickAgent puts it back to 0 when it finishes.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and caller data for the evaluation in progress. Tick and Reset set them on entry and
	/// set them back to null before returning, so outside an evaluation both read as null.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Nested tree of the node most recently entered, chosen by SetActiveComponent. It is null
	/// whenever that node is not one of the reference nodes.
	/// </summary>
	private Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time captured at the start of the latest Tick call.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds the ID from whichever of the LastTickedAction or LastTickedDecorator setters ran last.
	/// </summary>
	private int lastTicked = 0;
	/// <summary>
	/// tickActive is true only while Tick is evaluating. Reset checks it and, when it is set,
	/// raises resetRequest instead of resetting, so the reset waits until the walk has finished.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// Init argument of the latest TickAgent call, exposed as TickInit. Nothing clears it when
	/// TickAgent returns.
	/// </summary>
	private bool init;
	/// <summary>
	/// ID passed to the latest SetActiveComponent call; it is -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// ID being dispatched by TickAgent or ResetAgent. It is -1 when no dispatch is under way.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Enum-typed copies of the context and of the last ticked action and decorator. Reset returns
	/// all three to Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Forwarding delegates, three for each of the 28 actions and decorators. The AIF/DIF ones are
	/// called only when TickAgent gets init true, and they can veto the node by returning Failure.
	/// The ATF/DTF ones replace the agent's tick, and the ARF/DRF ones replace the agent's reset. A
	/// null field makes that step fall back to the sender's active agent.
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
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	private TickForward AIFAttackSnowballs;
	private TickForward ATFAttackSnowballs;
	private ResetForward ARFAttackSnowballs;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFSeekPlayer;
	private TickForward ATFSeekPlayer;
	private ResetForward ARFSeekPlayer;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFTeleportToPlayer;
	private TickForward ATFTeleportToPlayer;
	private ResetForward ARFTeleportToPlayer;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFPetLoseExperience;
	private TickForward ATFPetLoseExperience;
	private ResetForward ARFPetLoseExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFFacePlayer;
	private TickForward ATFFacePlayer;
	private ResetForward ARFFacePlayer;
	/// <summary>
	/// Decorator forwards follow the same three-field pattern as the action forwards above, using
	/// the D prefix in place of A.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhilePlayerInRange;
	private TickForward DTFWhilePlayerInRange;
	private ResetForward DRFWhilePlayerInRange;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhilePlayerNotInRange;
	private TickForward DTFWhilePlayerNotInRange;
	private ResetForward DRFWhilePlayerNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFWhileNotCreative;
	private TickForward DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;
	private TickForward DIFWhileTargetIsLoot;
	private TickForward DTFWhileTargetIsLoot;
	private ResetForward DRFWhileTargetIsLoot;
	private TickForward DIFWhileTargetIsMob;
	private TickForward DTFWhileTargetIsMob;
	private ResetForward DRFWhileTargetIsMob;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileHaveSnowballs;
	private TickForward DTFWhileHaveSnowballs;
	private ResetForward DRFWhileHaveSnowballs;
	/// <summary>
	/// Per-node evaluation state. stackIdxN is the index of the child a sequence node is on.
	/// stackIdxNRst records that node N has been ticked since its last reset, and ResetN checks it
	/// to skip branches that never ran.
	/// </summary>
	private int stackIdx0;
	private bool stackIdx0Rst;
	private bool stackIdx1Rst;
	private int stackIdx2;
	private bool stackIdx2Rst;
	private bool stackIdx3Rst;
	private int stackIdx4;
	private bool stackIdx4Rst;
	private bool stackIdx5Rst;
	private int stackIdx6;
	private bool stackIdx6Rst;
	private bool stackIdx7Rst;
	private int stackIdx8;
	private bool stackIdx8Rst;
	private bool stackIdx9Rst;
	private bool stackIdx10Rst;
	private bool stackIdx11Rst;
	private bool stackIdx12Rst;
	private bool stackIdx13Rst;
	private bool stackIdx14Rst;
	private int stackIdx15;
	private bool stackIdx15Rst;
	private bool stackIdx16Rst;
	private int stackIdx17;
	private bool stackIdx17Rst;
	private bool stackIdx18Rst;
	private bool stackIdx19Rst;
	private bool stackIdx20Rst;
	private int stackIdx21;
	private bool stackIdx21Rst;
	private bool stackIdx22Rst;
	private int stackIdx23;
	private bool stackIdx23Rst;
	private bool stackIdx24Rst;
	private int stackIdx25;
	private bool stackIdx25Rst;
	private bool stackIdx26Rst;
	private bool stackIdx27Rst;
	private bool stackIdx28Rst;
	private bool stackIdx29Rst;
	private bool stackIdx30Rst;
	private bool stackIdx31Rst;
	private bool stackIdx32Rst;
	private int stackIdx33;
	private bool stackIdx33Rst;
	private bool stackIdx34Rst;
	private bool stackIdx35Rst;
	private bool stackIdx36Rst;
	private bool stackIdx37Rst;
	private int stackIdx38;
	private bool stackIdx38Rst;
	private bool stackIdx39Rst;
	private bool stackIdx40Rst;
	private bool stackIdx41Rst;
	private bool stackIdx42Rst;
	/// <summary>
	/// Each initN is passed as the init argument of TickAgent for node N. It starts true, drops to
	/// false once the node reports Running, and goes back to true when the node resets, so an init
	/// forward fires once per run of the node.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init7 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;
	/// <summary>
	/// Nested trees run by the reference nodes, one instance per node. ref13 and ref36 are separate
	/// instances of one type, as are ref19 and ref35, so they do not share evaluation state.
	/// </summary>
	private BTBehaviourLibraryPetsT135 ref13 = new BTBehaviourLibraryPetsT135();
	private bool init14 = true;
	private bool init16 = true;
	private bool init18 = true;
	/// <summary>
	/// Same type as ref35 but a separate instance, reached only through node 18.
	/// </summary>
	private BTBehaviourLibraryPetsT128 ref19 = new BTBehaviourLibraryPetsT128();
	private bool init20 = true;
	private bool init22 = true;
	private bool init24 = true;
	private bool init26 = true;
	/// <summary>
	/// ref27 and ref28 are the two reference children under sequence node 25.
	/// </summary>
	private BTBehaviourLibraryPetsT132 ref27 = new BTBehaviourLibraryPetsT132();
	private BTBehaviourLibraryPetsT127 ref28 = new BTBehaviourLibraryPetsT127();
	private bool init29 = true;
	private BTBehaviourLibraryPetsT126 ref30 = new BTBehaviourLibraryPetsT126();
	private bool init31 = true;
	private BTBehaviourLibraryPetsT130 ref32 = new BTBehaviourLibraryPetsT130();
	private bool init34 = true;
	/// <summary>
	/// Separate instance from ref19; reached through node 34 under sequence 33.
	/// </summary>
	private BTBehaviourLibraryPetsT128 ref35 = new BTBehaviourLibraryPetsT128();
	/// <summary>
	/// Separate instance from ref13; it is the unguarded second child of sequence 33.
	/// </summary>
	private BTBehaviourLibraryPetsT135 ref36 = new BTBehaviourLibraryPetsT135();
	private bool init37 = true;
	private bool init39 = true;
	/// <summary>
	/// ref40 and ref41 are the children of sequence node 38, and ref42 is the second child of the
	/// root.
	/// </summary>
	private BTBehaviourLibraryPetsT131 ref40 = new BTBehaviourLibraryPetsT131();
	private BTBehaviourLibraryPetsT134 ref41 = new BTBehaviourLibraryPetsT134();
	private BTBehaviourLibraryPetsT129 ref42 = new BTBehaviourLibraryPetsT129();
	/// <summary>
	/// Calls Core.Init and the base Init with the agent. When reflectAgent is true, it then passes
	/// the agent to ReflectForwards so forwards can be bound from the agent object.
	/// </summary>
	internal BTBehaviourLibraryPetsT133(IAgent agent, bool reflectAgent) {
		Core.Init();
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPetsT133(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Runs only Core.Init. No agent is passed to Init and no forwards are set, so every dispatched
	/// ID falls back to the sender's active agent until forwards are installed.
	/// </summary>
	internal BTBehaviourLibraryPetsT133() {
		Core.Init();
	}
	/// <summary>
	/// Reports the enum that lists this library's action IDs.
	/// </summary>
	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	public override bool TickActive {
		get {
			return tickActive;
		}
	}
	/// <summary>
	/// The int is cast to the library's ContextType in both directions, so any int the caller
	/// passes is stored as given.
	/// </summary>
	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	/// <summary>
	/// Constant value; nothing in this class changes it.
	/// </summary>
	public override float Frequency {
		get {
			return 10;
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
	public override IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}
	public override object ActiveData {
		get {
			return activeData;
		}
	}
	/// <summary>
	/// Reflects whichever of the two setters below ran most recently. Node code sets these right
	/// after each TickAgent call.
	/// </summary>
	public override int LastTicked {
		get {
			return lastTicked;
		}
	}
	/// <summary>
	/// The setter also copies the ID into lastTicked. For example, Tick9 stores 25 here right after
	/// dispatching that action.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Decorator nodes set this after asking the decorator; Tick1, for instance, stores 40. This
	/// overwrites lastTicked as well.
	/// </summary>
	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}
	/// <summary>
	/// Also returned by ToString.
	/// </summary>
	public override string Name {
		get {
			return "SNOWMAN/SnowmanBehaviour";
		}
	}
	public override string ToString() {
		return Name;
	}
	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}
	/// <summary>
	/// Reports the init argument of the most recent TickAgent call. It keeps that value after the
	/// call returns, so it can still be read later.
	/// </summary>
	public override bool TickInit {
		get {
			return init;
		}
	}
	/// <summary>
	/// Set by SetActiveComponent and non-null only while the node most recently entered is a
	/// reference node.
	/// </summary>
	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}
	/// <summary>
	/// Constant; nothing in this class reads it or derives it from the fields.
	/// </summary>
	public override int DataSize {
		get {
			return 901;
		}
	}
	public override bool DebugAvailable {
		get {
			return false;
		}
	}
	/// <summary>
	/// Returns null, which matches DebugAvailable reporting false.
	/// </summary>
	public override byte[] AssetData {
		get {
			return null;
		}
	}
	/// <summary>
	/// Always reports true; the setter discards whatever value it is given.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {}
	}
	/// <summary>
	/// Records the node being entered. Every TickN calls it first, before any child runs, so after
	/// a nested walk the value belongs to the deepest node reached, not to the caller. For example,
	/// Tick0 sets 0, then Tick1 sets 1, then Tick2 sets 2, all before any child returns.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		// Only the eleven reference-node IDs map to a tree. Each such case must name the ref field
		// that the matching TickN actually ticks.
		switch(id) {
			case 13:
				activeReferenceTree = ref13;
				break;
			case 19:
				activeReferenceTree = ref19;
				break;
			case 27:
				activeReferenceTree = ref27;
				break;
			case 28:
				activeReferenceTree = ref28;
				break;
			case 30:
				activeReferenceTree = ref30;
				break;
			case 32:
				activeReferenceTree = ref32;
				break;
			case 35:
				activeReferenceTree = ref35;
				break;
			case 36:
				activeReferenceTree = ref36;
				break;
			case 40:
				activeReferenceTree = ref40;
				break;
			case 41:
				activeReferenceTree = ref41;
				break;
			case 42:
				activeReferenceTree = ref42;
				break;
			// Composite, decorator and action nodes have no tree of their own, so the reference is
			// cleared.
			default:
				activeReferenceTree = null;
				break;
		}
	}
	/// <summary>
	/// Entry point for one evaluation. It stores the agent and data, stamps the time, runs the root
	/// sequence through Tick0, and clears the agent and data before returning the root's result.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// Set before Tick0 so that a Reset called from inside the evaluation is recorded and
		// deferred, instead of clearing node state in the middle of the walk.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// The result is one of Success, Failure or Running from the root sequence. With Running,
		// the stackIdx and init fields hold the position for the next call.
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		// Cleared before the deferred reset below. Otherwise Reset would see tickActive, set
		// resetRequest again and return without resetting.
		tickActive = false;
		// Runs a Reset that was requested during the evaluation, using this call's agent, sender
		// and data. The result already computed is still returned.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Resets every node from the root down. If it is called while Tick is evaluating, it only
	/// records the request, and Tick calls back here once the walk has finished.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		}
		// Reset0 reaches a node only if that node was ticked since its last reset. On a tree that
		// has not been ticked, nothing beyond the field clears below happens.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Clears the last-ticked action, decorator and context to Unknown. lastTicked itself is
		// not touched here.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches one action or decorator tick by ID. With init true, the init forward may veto the
	/// node by returning Failure. Otherwise the tick forward, if one is bound, supplies the result;
	/// with no tick forward the sender's active agent ticks the node. Example: id 25 with init
	/// true, AIFStop returning Success and ATFStop null ends in sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		// Kept after return and exposed through TickInit while the forward or agent runs.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Every case assigns result before the break, so this initial Success is never returned as
		// it stands.
		BehaveResult result = BehaveResult.Success;
		switch(id) {
			case 25:
				// An init forward returning Success or Running does not end the case. Control goes
				// on to the tick forward or the agent in the same call, so the first tick does
				// both steps.
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFStop != null) {
					result = ATFStop(sender);
					break;
				}
				// Reached when the init forward did not veto and no tick forward is bound for this
				// ID.
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 23:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 29:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFWait != null) {
					result = ATFWait(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 30:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFWalkRandomDir != null) {
					result = ATFWalkRandomDir(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 22:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFSeekTarget != null) {
					result = ATFSeekTarget(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 18:
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFLookAtTarget != null) {
					result = ATFLookAtTarget(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// IDs are not in numeric order here. Only the mapping from ID to field matters, and it
			// must agree with SetInitForward, SetTickForward and SetResetForward.
			case 3:
				if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFAttackSnowballs != null) {
					result = ATFAttackSnowballs(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 1:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFAttack != null) {
					result = ATFAttack(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 10:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFEvadeTarget != null) {
					result = ATFEvadeTarget(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 21:
				if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFSeekPlayer != null) {
					result = ATFSeekPlayer(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 6:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFDieEffect != null) {
					result = ATFDieEffect(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 27:
				if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFTeleportToPlayer != null) {
					result = ATFTeleportToPlayer(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 19:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFNotifyDeath != null) {
					result = ATFNotifyDeath(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 20:
				if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFPetLoseExperience != null) {
					result = ATFPetLoseExperience(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 5:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFDestroy != null) {
					result = ATFDestroy(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 11:
				if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (ATFFacePlayer != null) {
					result = ATFFacePlayer(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// Decorator IDs are dispatched exactly like action IDs; only the delegate fields
			// differ.
			case 32:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFDuration != null) {
					result = DTFDuration(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 46:
				if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhilePlayerInRange != null) {
					result = DTFWhilePlayerInRange(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 51:
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhileTargetNotInRange != null) {
					result = DTFWhileTargetNotInRange(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 47:
				if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhilePlayerNotInRange != null) {
					result = DTFWhilePlayerNotInRange(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 48:
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhileTargetInRange != null) {
					result = DTFWhileTargetInRange(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 44:
				if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhileNotCreative != null) {
					result = DTFWhileNotCreative(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 49:
				if (init && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhileTargetIsLoot != null) {
					result = DTFWhileTargetIsLoot(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 50:
				if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhileTargetIsMob != null) {
					result = DTFWhileTargetIsMob(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 43:
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhileHealth != null) {
					result = DTFWhileHealth(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 45:
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhileNotHealth != null) {
					result = DTFWhileNotHealth(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 40:
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhileAlive != null) {
					result = DTFWhileAlive(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 42:
				if (init && DIFWhileHaveSnowballs != null && DIFWhileHaveSnowballs(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				else if (DTFWhileHaveSnowballs != null) {
					result = DTFWhileHaveSnowballs(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// An ID with no case is logged and reported as Failure to the calling node.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Clears the per-call values so that, outside a dispatch, reads see -1, an empty string
		// and 0.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}
	/// <summary>
	/// Dispatches a node reset by ID. A bound reset forward handles it alone; otherwise the
	/// sender's active agent resets it. Unlike TickAgent, an unknown ID is not logged and goes
	/// straight to the agent reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 25:
				// When a forward handles the reset, the method returns here. This clears activeID
				// but leaves the string and float parameters as they were set above.
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 23:
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 29:
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 30:
				if (ARFWalkRandomDir != null) {
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			case 22:
				if (ARFSeekTarget != null) {
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 18:
				if (ARFLookAtTarget != null) {
					ARFLookAtTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 3:
				if (ARFAttackSnowballs != null) {
					ARFAttackSnowballs(sender);
					activeID = -1;
					return;
				}
				break;
			case 1:
				if (ARFAttack != null) {
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			case 10:
				if (ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 21:
				if (ARFSeekPlayer != null) {
					ARFSeekPlayer(sender);
					activeID = -1;
					return;
				}
				break;
			case 6:
				if (ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			case 27:
				if (ARFTeleportToPlayer != null) {
					ARFTeleportToPlayer(sender);
					activeID = -1;
					return;
				}
				break;
			case 19:
				if (ARFNotifyDeath != null) {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			case 20:
				if (ARFPetLoseExperience != null) {
					ARFPetLoseExperience(sender);
					activeID = -1;
					return;
				}
				break;
			case 5:
				if (ARFDestroy != null) {
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			case 11:
				if (ARFFacePlayer != null) {
					ARFFacePlayer(sender);
					activeID = -1;
					return;
				}
				break;
			case 32:
				if (DRFDuration != null) {
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			case 46:
				if (DRFWhilePlayerInRange != null) {
					DRFWhilePlayerInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 51:
				if (DRFWhileTargetNotInRange != null) {
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 47:
				if (DRFWhilePlayerNotInRange != null) {
					DRFWhilePlayerNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 48:
				if (DRFWhileTargetInRange != null) {
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 44:
				if (DRFWhileNotCreative != null) {
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
				break;
			case 49:
				if (DRFWhileTargetIsLoot != null) {
					DRFWhileTargetIsLoot(sender);
					activeID = -1;
					return;
				}
				break;
			case 50:
				if (DRFWhileTargetIsMob != null) {
					DRFWhileTargetIsMob(sender);
					activeID = -1;
					return;
				}
				break;
			case 43:
				if (DRFWhileHealth != null) {
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 45:
				if (DRFWhileNotHealth != null) {
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 40:
				if (DRFWhileAlive != null) {
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;
			case 42:
				if (DRFWhileHaveSnowballs != null) {
					DRFWhileHaveSnowballs(sender);
					activeID = -1;
					return;
				}
				break;
		}
		// Reached for IDs with no bound reset forward and for IDs with no case at all.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// Installs or replaces the init forward for an action or decorator ID; passing null removes
	/// it. For an ID this tree does not use, it returns false and changes nothing.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id) {
			case 25:
				AIFStop = init;
				break;
			case 23:
				AIFStartAnimation = init;
				break;
			case 29:
				AIFWait = init;
				break;
			case 30:
				AIFWalkRandomDir = init;
				break;
			case 22:
				AIFSeekTarget = init;
				break;
			case 18:
				AIFLookAtTarget = init;
				break;
			case 3:
				AIFAttackSnowballs = init;
				break;
			case 1:
				AIFAttack = init;
				break;
			case 10:
				AIFEvadeTarget = init;
				break;
			case 21:
				AIFSeekPlayer = init;
				break;
			case 6:
				AIFDieEffect = init;
				break;
			case 27:
				AIFTeleportToPlayer = init;
				break;
			case 19:
				AIFNotifyDeath = init;
				break;
			case 20:
				AIFPetLoseExperience = init;
				break;
			case 5:
				AIFDestroy = init;
				break;
			case 11:
				AIFFacePlayer = init;
				break;
			case 32:
				DIFDuration = init;
				break;
			case 46:
				DIFWhilePlayerInRange = init;
				break;
			case 51:
				DIFWhileTargetNotInRange = init;
				break;
			case 47:
				DIFWhilePlayerNotInRange = init;
				break;
			case 48:
				DIFWhileTargetInRange = init;
				break;
			case 44:
				DIFWhileNotCreative = init;
				break;
			case 49:
				DIFWhileTargetIsLoot = init;
				break;
			case 50:
				DIFWhileTargetIsMob = init;
				break;
			case 43:
				DIFWhileHealth = init;
				break;
			case 45:
				DIFWhileNotHealth = init;
				break;
			case 40:
				DIFWhileAlive = init;
				break;
			case 42:
				DIFWhileHaveSnowballs = init;
				break;
			default:
				return false;
		}
		// True means the delegate was stored in the field for that ID.
		return true;
	}
	/// <summary>
	/// Uses the same ID table as SetInitForward, for the forwards that replace the agent's tick in
	/// TickAgent.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch(id) {
			case 25:
				ATFStop = tick;
				break;
			case 23:
				ATFStartAnimation = tick;
				break;
			case 29:
				ATFWait = tick;
				break;
			case 30:
				ATFWalkRandomDir = tick;
				break;
			case 22:
				ATFSeekTarget = tick;
				break;
			case 18:
				ATFLookAtTarget = tick;
				break;
			case 3:
				ATFAttackSnowballs = tick;
				break;
			case 1:
				ATFAttack = tick;
				break;
			case 10:
				ATFEvadeTarget = tick;
				break;
			case 21:
				ATFSeekPlayer = tick;
				break;
			case 6:
				ATFDieEffect = tick;
				break;
			case 27:
				ATFTeleportToPlayer = tick;
				break;
			case 19:
				ATFNotifyDeath = tick;
				break;
			case 20:
				ATFPetLoseExperience = tick;
				break;
			case 5:
				ATFDestroy = tick;
				break;
			case 11:
				ATFFacePlayer = tick;
				break;
			case 32:
				DTFDuration = tick;
				break;
			case 46:
				DTFWhilePlayerInRange = tick;
				break;
			case 51:
				DTFWhileTargetNotInRange = tick;
				break;
			case 47:
				DTFWhilePlayerNotInRange = tick;
				break;
			case 48:
				DTFWhileTargetInRange = tick;
				break;
			case 44:
				DTFWhileNotCreative = tick;
				break;
			case 49:
				DTFWhileTargetIsLoot = tick;
				break;
			case 50:
				DTFWhileTargetIsMob = tick;
				break;
			case 43:
				DTFWhileHealth = tick;
				break;
			case 45:
				DTFWhileNotHealth = tick;
				break;
			case 40:
				DTFWhileAlive = tick;
				break;
			case 42:
				DTFWhileHaveSnowballs = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Uses the same ID table again, for the reset forwards that ResetAgent calls in place of the
	/// agent's reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
			case 25:
				ARFStop = reset;
				break;
			case 23:
				ARFStartAnimation = reset;
				break;
			case 29:
				ARFWait = reset;
				break;
			case 30:
				ARFWalkRandomDir = reset;
				break;
			case 22:
				ARFSeekTarget = reset;
				break;
			case 18:
				ARFLookAtTarget = reset;
				break;
			case 3:
				ARFAttackSnowballs = reset;
				break;
			case 1:
				ARFAttack = reset;
				break;
			case 10:
				ARFEvadeTarget = reset;
				break;
			case 21:
				ARFSeekPlayer = reset;
				break;
			case 6:
				ARFDieEffect = reset;
				break;
			case 27:
				ARFTeleportToPlayer = reset;
				break;
			case 19:
				ARFNotifyDeath = reset;
				break;
			case 20:
				ARFPetLoseExperience = reset;
				break;
			case 5:
				ARFDestroy = reset;
				break;
			case 11:
				ARFFacePlayer = reset;
				break;
			case 32:
				DRFDuration = reset;
				break;
			case 46:
				DRFWhilePlayerInRange = reset;
				break;
			case 51:
				DRFWhileTargetNotInRange = reset;
				break;
			case 47:
				DRFWhilePlayerNotInRange = reset;
				break;
			case 48:
				DRFWhileTargetInRange = reset;
				break;
			case 44:
				DRFWhileNotCreative = reset;
				break;
			case 49:
				DRFWhileTargetIsLoot = reset;
				break;
			case 50:
				DRFWhileTargetIsMob = reset;
				break;
			case 43:
				DRFWhileHealth = reset;
				break;
			case 45:
				DRFWhileNotHealth = reset;
				break;
			case 40:
				DRFWhileAlive = reset;
				break;
			case 42:
				DRFWhileHaveSnowballs = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Passes each of the 28 IDs, paired with the name of its action or decorator, to the
	/// three-argument ReflectForwards overload. A null target makes no calls.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target == null) {
			return;
		}
		// Keep these ID and name pairs in step with the ID cases used by TickAgent, ResetAgent and
		// the three setter methods.
		ReflectForwards(target, 25, "StopAction");
		ReflectForwards(target, 23, "StartAnimationAction");
		ReflectForwards(target, 29, "WaitAction");
		ReflectForwards(target, 30, "WalkRandomDirAction");
		ReflectForwards(target, 22, "SeekTargetAction");
		ReflectForwards(target, 18, "LookAtTargetAction");
		ReflectForwards(target, 3, "AttackSnowballsAction");
		ReflectForwards(target, 1, "AttackAction");
		ReflectForwards(target, 10, "EvadeTargetAction");
		ReflectForwards(target, 21, "SeekPlayerAction");
		ReflectForwards(target, 6, "DieEffectAction");
		ReflectForwards(target, 27, "TeleportToPlayerAction");
		ReflectForwards(target, 19, "NotifyDeathAction");
		ReflectForwards(target, 20, "PetLoseExperienceAction");
		ReflectForwards(target, 5, "DestroyAction");
		ReflectForwards(target, 11, "FacePlayerAction");
		ReflectForwards(target, 32, "DurationDecorator");
		ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
		ReflectForwards(target, 51, "WhileTargetNotInRangeDecorator");
		ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
		ReflectForwards(target, 48, "WhileTargetInRangeDecorator");
		ReflectForwards(target, 44, "WhileNotCreativeDecorator");
		ReflectForwards(target, 49, "WhileTargetIsLootDecorator");
		ReflectForwards(target, 50, "WhileTargetIsMobDecorator");
		ReflectForwards(target, 43, "WhileHealthDecorator");
		ReflectForwards(target, 45, "WhileNotHealthDecorator");
		ReflectForwards(target, 40, "WhileAliveDecorator");
		ReflectForwards(target, 42, "WhileHaveSnowballsDecorator");
	}
	/// <summary>
	/// Passes each of the 84 forward fields by reference, together with target, to
	/// Resources.ClearDelegate. There is one call per field, in the same order as the field
	/// declarations.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackSnowballs, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackSnowballs, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackSnowballs, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFTeleportToPlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFTeleportToPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFTeleportToPlayer, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFPetLoseExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFPetLoseExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFPetLoseExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref AIFFacePlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFFacePlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFacePlayer, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhilePlayerInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhilePlayerInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhilePlayerInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhilePlayerNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhilePlayerNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhilePlayerNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsLoot, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsLoot, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsLoot, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsMob, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsMob, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsMob, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHaveSnowballs, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHaveSnowballs, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHaveSnowballs, target);
	}
	/// <summary>
	/// Root sequence. Child 0 is decorator node 1 and child 1 is reference node 42. stackIdx0
	/// remembers the current child across ticks. A child's Success moves the index on but returns
	/// Running, so the next child starts on the following tick. Example: Tick1 succeeds, stackIdx0
	/// becomes 1 and Running is returned; later Tick42 succeeds, stackIdx0 becomes 2, Reset0 runs
	/// and the root reports Success.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		// Marks the node as needing a reset before any child runs, so Reset0 does its work even if
		// this tick stops partway.
		stackIdx0Rst = true;
		SetActiveComponent(0);
		BehaveResult childResult;
		switch (stackIdx0) {
			case 0:
				childResult = Tick1(sender);
				break;
			case 1:
				childResult = Tick42(sender);
				break;
			// Only reached if stackIdx0 is 2 or more on entry. The node then resets and reports
			// Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx0++;
				// The limit 2 is the child count. Adding a child means raising it and adding a
				// case above and a reset call in Reset0.
				if (stackIdx0 >= 2) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// Any child failure rewinds the whole sequence, so the next tick starts again at child
			// 0.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			// Running from the current child leaves stackIdx0 unchanged, so that child resumes on
			// the next tick.
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the root only if it ran since its last reset. It rewinds the index and resets both
	/// children, each of which applies the same guard.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!stackIdx0Rst) {
			return;
		}
		stackIdx0 = 0;
		Reset1(sender);
		Reset42(sender);
		// Cleared after the children are reset; the next Tick0 sets it again.
		stackIdx0Rst = false;
	}
	/// <summary>
	/// Decorator node over decorator ID 40 with float 0, guarding sequence node 2. If the decorator
	/// returns Success, the child is ticked and its finish is passed on. If the decorator returns
	/// Failure, this branch resets but returns Success, so the root moves on. Any other decorator
	/// result still ticks the child but reports Running, resetting only the child if it finished.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		stackIdx1Rst = true;
		SetActiveComponent(1);
		BehaveResult decoratorResult;
		// init1 is true until this node reports Running, so the decorator's init forward is called
		// again only after Reset1.
		decoratorResult = sender.TickAgent(40, init1, sender, string.Empty, 0);
		// Written on the sender, not on this tree, after the decorator call.
		sender.LastTickedDecorator = 40;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick2(sender)) {
					case BehaveResult.Success: {
						Reset1(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset1(sender);
						return BehaveResult.Failure;
					}
					// The child is still running, so init is turned off for the decorator's next
					// tick.
					default: {
						init1 = false;
						return BehaveResult.Running;
					}
				}
			}
			// Example: if decorator 40 fails on the first tick, Reset1 calls ResetAgent(40) and
			// resets node 2. Tick0 then advances and runs node 42 on the following tick.
			case BehaveResult.Failure: {
				Reset1(sender);
				return BehaveResult.Success;
			}
			// The decorator returned Running. The child still runs, and a finished child is reset
			// so it starts over next tick while this node keeps returning Running.
			default: {
				switch (Tick2(sender)) {
					case BehaveResult.Success: {
						Reset2(sender);
					} break;
					case BehaveResult.Failure: {
						Reset2(sender);
					} break;
				}
				// Set whatever the child returned, because this node itself is still Running.
				init1 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Reverses Tick1's state. It restores init1, asks the sender to reset decorator 40 with the
	/// same parameters used to tick it, then resets the child sequence.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!stackIdx1Rst) {
			return;
		}
		init1 = true;
		sender.ResetAgent(40, sender, string.Empty, 0);
		Reset2(sender);
		stackIdx1Rst = false;
	}
	/// <summary>
	/// Sequence node 2 over node 3 and then node 37, advancing one child per tick as Tick0 does.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		stackIdx2Rst = true;
		SetActiveComponent(2);
		BehaveResult childResult;
		switch (stackIdx2) {
			case 0:
				childResult = Tick3(sender);
				break;
			case 1:
				childResult = Tick37(sender);
				break;
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx2++;
				if (stackIdx2 >= 2) {
					Reset2(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx2 and resets both children. Each child's own flag stops it from doing work
	/// if it never ran.
	/// </summary>
	private void Reset2(Tree sender) {
		if (!stackIdx2Rst) {
			return;
		}
		stackIdx2 = 0;
		Reset3(sender);
		Reset37(sender);
		stackIdx2Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 46 and float 20 over sequence node 4. The same float is passed again
	/// on reset in Reset3.
	/// </summary>
	private BehaveResult Tick3(Tree sender) {
		stackIdx3Rst = true;
		SetActiveComponent(3);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(46, init3, sender, string.Empty, 20f);
		sender.LastTickedDecorator = 46;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick4(sender)) {
					case BehaveResult.Success: {
						Reset3(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset3(sender);
						return BehaveResult.Failure;
					}
					default: {
						init3 = false;
						return BehaveResult.Running;
					}
				}
			}
			// A failed check counts as success for node 2, which then moves to node 37 on the next
			// tick.
			case BehaveResult.Failure: {
				Reset3(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick4(sender)) {
					case BehaveResult.Success: {
						Reset4(sender);
					} break;
					case BehaveResult.Failure: {
						Reset4(sender);
					} break;
				}
				init3 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets decorator 46 with float 20, matching the tick call, then resets sequence node 4.
	/// </summary>
	private void Reset3(Tree sender) {
		if (!stackIdx3Rst) {
			return;
		}
		init3 = true;
		sender.ResetAgent(46, sender, string.Empty, 20f);
		Reset4(sender);
		stackIdx3Rst = false;
	}
	/// <summary>
	/// Sequence node 4 over decorator nodes 5 and 14, one child per tick.
	/// </summary>
	private BehaveResult Tick4(Tree sender) {
		stackIdx4Rst = true;
		SetActiveComponent(4);
		BehaveResult childResult;
		switch (stackIdx4) {
			case 0:
				childResult = Tick5(sender);
				break;
			case 1:
				childResult = Tick14(sender);
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx4++;
				if (stackIdx4 >= 2) {
					Reset4(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx4 and resets nodes 5 and 14 in child order.
	/// </summary>
	private void Reset4(Tree sender) {
		if (!stackIdx4Rst) {
			return;
		}
		stackIdx4 = 0;
		Reset5(sender);
		Reset14(sender);
		stackIdx4Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 51 and float 20 over sequence node 6. Node 24 uses the same ID with
	/// float 6, and the two are separate nodes with their own init flags.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		stackIdx5Rst = true;
		SetActiveComponent(5);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(51, init5, sender, string.Empty, 20f);
		sender.LastTickedDecorator = 51;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick6(sender)) {
					case BehaveResult.Success: {
						Reset5(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset5(sender);
						return BehaveResult.Failure;
					}
					default: {
						init5 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset5(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick6(sender)) {
					case BehaveResult.Success: {
						Reset6(sender);
					} break;
					case BehaveResult.Failure: {
						Reset6(sender);
					} break;
				}
				init5 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init5 and resets decorator 51 with float 20 before resetting node 6.
	/// </summary>
	private void Reset5(Tree sender) {
		if (!stackIdx5Rst) {
			return;
		}
		init5 = true;
		sender.ResetAgent(51, sender, string.Empty, 20f);
		Reset6(sender);
		stackIdx5Rst = false;
	}
	/// <summary>
	/// Sequence node 6 over node 7 (decorator 46 with float 6) and then node 12 (decorator 47 with
	/// float 6).
	/// </summary>
	private BehaveResult Tick6(Tree sender) {
		stackIdx6Rst = true;
		SetActiveComponent(6);
		BehaveResult childResult;
		switch (stackIdx6) {
			case 0:
				childResult = Tick7(sender);
				break;
			case 1:
				childResult = Tick12(sender);
				break;
			default:
				Reset6(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx6++;
				if (stackIdx6 >= 2) {
					Reset6(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx6 and resets nodes 7 and 12.
	/// </summary>
	private void Reset6(Tree sender) {
		if (!stackIdx6Rst) {
			return;
		}
		stackIdx6 = 0;
		Reset7(sender);
		Reset12(sender);
		stackIdx6Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 46 and float 6 over the three-step sequence node 8. The float differs
	/// from node 3's 20 and node 39's 30 for the same decorator ID.
	/// </summary>
	private BehaveResult Tick7(Tree sender) {
		stackIdx7Rst = true;
		SetActiveComponent(7);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(46, init7, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 46;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick8(sender)) {
					case BehaveResult.Success: {
						Reset7(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset7(sender);
						return BehaveResult.Failure;
					}
					default: {
						init7 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset7(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick8(sender)) {
					case BehaveResult.Success: {
						Reset8(sender);
					} break;
					case BehaveResult.Failure: {
						Reset8(sender);
					} break;
				}
				init7 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets decorator 46 with float 6 and then node 8, which in turn resets all three actions
	/// that ran.
	/// </summary>
	private void Reset7(Tree sender) {
		if (!stackIdx7Rst) {
			return;
		}
		init7 = true;
		sender.ResetAgent(46, sender, string.Empty, 6f);
		Reset8(sender);
		stackIdx7Rst = false;
	}
	/// <summary>
	/// Sequence node 8 over action nodes 9, 10 and 11. Unlike the other sequences, a child's
	/// Success re-enters Tick8 at once, so children that finish immediately all run in the same
	/// tick. Example: if all three succeed at once, stackIdx8 goes from 0 to 1, then 2, then 3; 3
	/// reaches the limit, so Reset8 runs and Success is returned within one tick.
	/// </summary>
	private BehaveResult Tick8(Tree sender) {
		stackIdx8Rst = true;
		SetActiveComponent(8);
		BehaveResult result;
		switch (stackIdx8) {
			case 0:
				result = Tick9(sender);
				break;
			case 1:
				result = Tick10(sender);
				break;
			case 2:
				result = Tick11(sender);
				break;
			default:
				Reset8(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success:
				stackIdx8++;
				// The limit 3 matches the three cases above.
				if (stackIdx8 >= 3) {
					Reset8(sender);
					return BehaveResult.Success;
				}
				// Re-enters with the advanced index. The depth is bounded by the three children.
				return Tick8(sender);
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
			default:
				// A Running child stops the chain, and stackIdx8 keeps its index so that child
				// resumes next tick.
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx8 and resets all three actions. Only those that ran since their own last
	/// reset do any work.
	/// </summary>
	private void Reset8(Tree sender) {
		if (!stackIdx8Rst) {
			return;
		}
		stackIdx8 = 0;
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		stackIdx8Rst = false;
	}
	/// <summary>
	/// Action node for ID 25, with an empty string and float 0. init9 is false only while the
	/// action reports Running, so the init forward fires on the first tick of each run.
	/// </summary>
	private BehaveResult Tick9(Tree sender) {
		stackIdx9Rst = true;
		SetActiveComponent(9);
		BehaveResult actionResult;
		actionResult = sender.TickAgent(25, init9, sender, string.Empty, 0);
		sender.LastTickedAction = 25;
		// Example: Running on tick one sets init9 false, so tick two passes init false; Success on
		// tick two sets it true again, and Reset9 also sets it true.
		init9 = actionResult == BehaveResult.Running ? false : true;
		if (actionResult == BehaveResult.Success) {
			Reset9(sender);
			return BehaveResult.Success;
		} else if (actionResult == BehaveResult.Failure) {
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init9 and asks the sender to reset action 25 with the same arguments used to tick
	/// it.
	/// </summary>
	private void Reset9(Tree sender) {
		if (!stackIdx9Rst) {
			return;
		}
		init9 = true;
		sender.ResetAgent(25, sender, string.Empty, 0);
		stackIdx9Rst = false;
	}
	/// <summary>
	/// Action node for ID 23 with the string parameter "Idle". The same string is passed on reset
	/// in Reset10.
	/// </summary>
	private BehaveResult Tick10(Tree sender) {
		stackIdx10Rst = true;
		SetActiveComponent(10);
		BehaveResult actionResult;
		actionResult = sender.TickAgent(23, init10, sender, "Idle", 0);
		sender.LastTickedAction = 23;
		init10 = actionResult == BehaveResult.Running ? false : true;
		if (actionResult == BehaveResult.Success) {
			Reset10(sender);
			return BehaveResult.Success;
		} else if (actionResult == BehaveResult.Failure) {
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// The reset must pass "Idle" as well, because TickAgent and ResetAgent expose it as
	/// ActiveStringParameter during dispatch.
	/// </summary>
	private void Reset10(Tree sender) {
		if (!stackIdx10Rst) {
			return;
		}
		init10 = true;
		sender.ResetAgent(23, sender, "Idle", 0);
		stackIdx10Rst = false;
	}
	/// <summary>
	/// Action node for ID 11, the last of node 8's three steps. Its Success completes sequence 8.
	/// </summary>
	private BehaveResult Tick11(Tree sender) {
		stackIdx11Rst = true;
		SetActiveComponent(11);
		BehaveResult actionResult;
		actionResult = sender.TickAgent(11, init11, sender, string.Empty, 0);
		sender.LastTickedAction = 11;
		init11 = actionResult == BehaveResult.Running ? false : true;
		if (actionResult == BehaveResult.Success) {
			Reset11(sender);
			return BehaveResult.Success;
		} else if (actionResult == BehaveResult.Failure) {
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init11 and resets action 11 through the sender.
	/// </summary>
	private void Reset11(Tree sender) {
		if (!stackIdx11Rst) {
			return;
		}
		init11 = true;
		sender.ResetAgent(11, sender, string.Empty, 0);
		stackIdx11Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 47 and float 6 over reference node 13. Sequence node 6 tries node 7
	/// first and this node second.
	/// </summary>
	private BehaveResult Tick12(Tree sender) {
		stackIdx12Rst = true;
		SetActiveComponent(12);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(47, init12, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 47;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick13(sender)) {
					case BehaveResult.Success: {
						Reset12(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset12(sender);
						return BehaveResult.Failure;
					}
					default: {
						init12 = false;
						return BehaveResult.Running;
					}
				}
			}
			// Failure of decorator 47 makes node 12 succeed, which also completes sequence 6.
			case BehaveResult.Failure: {
				Reset12(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick13(sender)) {
					case BehaveResult.Success: {
						Reset13(sender);
					} break;
					case BehaveResult.Failure: {
						Reset13(sender);
					} break;
				}
				init12 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets decorator 47 with float 6 and then the nested tree in node 13.
	/// </summary>
	private void Reset12(Tree sender) {
		if (!stackIdx12Rst) {
			return;
		}
		init12 = true;
		sender.ResetAgent(47, sender, string.Empty, 6f);
		Reset13(sender);
		stackIdx12Rst = false;
	}
	/// <summary>
	/// Reference node. It ticks ref13 with the sender's active agent and data, resets it when it
	/// finishes, and reports Running otherwise.
	/// </summary>
	private BehaveResult Tick13(Tree sender) {
		stackIdx13Rst = true;
		SetActiveComponent(13);
		BehaveResult referenceResult;
		// sender.ActiveAgent and sender.ActiveData are read from the sender, not from this tree's
		// own fields.
		referenceResult = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset13(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset13(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets the nested tree only if node 13 ticked since its last reset.
	/// </summary>
	private void Reset13(Tree sender) {
		if (!stackIdx13Rst) {
			return;
		}
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx13Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 48 and float 20 over sequence node 15. It is the second child of
	/// sequence node 4, after node 5's ID 51 decorator with the same float.
	/// </summary>
	private BehaveResult Tick14(Tree sender) {
		stackIdx14Rst = true;
		SetActiveComponent(14);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(48, init14, sender, string.Empty, 20f);
		sender.LastTickedDecorator = 48;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick15(sender)) {
					case BehaveResult.Success: {
						Reset14(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset14(sender);
						return BehaveResult.Failure;
					}
					default: {
						init14 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset14(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick15(sender)) {
					case BehaveResult.Success: {
						Reset15(sender);
					} break;
					case BehaveResult.Failure: {
						Reset15(sender);
					} break;
				}
				init14 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init14 and resets decorator 48 with float 20, then sequence node 15.
	/// </summary>
	private void Reset14(Tree sender) {
		if (!stackIdx14Rst) {
			return;
		}
		init14 = true;
		sender.ResetAgent(48, sender, string.Empty, 20f);
		Reset15(sender);
		stackIdx14Rst = false;
	}
	/// <summary>
	/// Sequence node 15 over decorator node 16 and then sequence node 33.
	/// </summary>
	private BehaveResult Tick15(Tree sender) {
		stackIdx15Rst = true;
		SetActiveComponent(15);
		BehaveResult childResult;
		switch (stackIdx15) {
			case 0:
				childResult = Tick16(sender);
				break;
			case 1:
				childResult = Tick33(sender);
				break;
			default:
				Reset15(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx15++;
				if (stackIdx15 >= 2) {
					Reset15(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx15 and resets nodes 16 and 33.
	/// </summary>
	private void Reset15(Tree sender) {
		if (!stackIdx15Rst) {
			return;
		}
		stackIdx15 = 0;
		Reset16(sender);
		Reset33(sender);
		stackIdx15Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 44 and float 0 over sequence node 17.
	/// </summary>
	private BehaveResult Tick16(Tree sender) {
		stackIdx16Rst = true;
		SetActiveComponent(16);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(44, init16, sender, string.Empty, 0);
		sender.LastTickedDecorator = 44;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick17(sender)) {
					case BehaveResult.Success: {
						Reset16(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset16(sender);
						return BehaveResult.Failure;
					}
					default: {
						init16 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset16(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick17(sender)) {
					case BehaveResult.Success: {
						Reset17(sender);
					} break;
					case BehaveResult.Failure: {
						Reset17(sender);
					} break;
				}
				init16 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init16, resets decorator 44 and then node 17.
	/// </summary>
	private void Reset16(Tree sender) {
		if (!stackIdx16Rst) {
			return;
		}
		init16 = true;
		sender.ResetAgent(44, sender, string.Empty, 0);
		Reset17(sender);
		stackIdx16Rst = false;
	}
	/// <summary>
	/// Sequence node 17 over decorator node 18 (ID 49) and then decorator node 20 (ID 50).
	/// </summary>
	private BehaveResult Tick17(Tree sender) {
		stackIdx17Rst = true;
		SetActiveComponent(17);
		BehaveResult childResult;
		switch (stackIdx17) {
			case 0:
				childResult = Tick18(sender);
				break;
			case 1:
				childResult = Tick20(sender);
				break;
			default:
				Reset17(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx17++;
				if (stackIdx17 >= 2) {
					Reset17(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx17 and resets nodes 18 and 20.
	/// </summary>
	private void Reset17(Tree sender) {
		if (!stackIdx17Rst) {
			return;
		}
		stackIdx17 = 0;
		Reset18(sender);
		Reset20(sender);
		stackIdx17Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 49 and float 0 over reference node 19. Node 34 uses the same ID and
	/// parameters over a different reference instance.
	/// </summary>
	private BehaveResult Tick18(Tree sender) {
		stackIdx18Rst = true;
		SetActiveComponent(18);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(49, init18, sender, string.Empty, 0);
		sender.LastTickedDecorator = 49;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick19(sender)) {
					case BehaveResult.Success: {
						Reset18(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset18(sender);
						return BehaveResult.Failure;
					}
					default: {
						init18 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset18(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick19(sender)) {
					case BehaveResult.Success: {
						Reset19(sender);
					} break;
					case BehaveResult.Failure: {
						Reset19(sender);
					} break;
				}
				init18 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init18, resets decorator 49 and then the nested tree in node 19.
	/// </summary>
	private void Reset18(Tree sender) {
		if (!stackIdx18Rst) {
			return;
		}
		init18 = true;
		sender.ResetAgent(49, sender, string.Empty, 0);
		Reset19(sender);
		stackIdx18Rst = false;
	}
	/// <summary>
	/// Reference node ticking ref19. Success and Failure both reset the nested tree before they are
	/// passed up.
	/// </summary>
	private BehaveResult Tick19(Tree sender) {
		stackIdx19Rst = true;
		SetActiveComponent(19);
		BehaveResult referenceResult;
		referenceResult = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset19(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset19(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref19 only if node 19 ticked since its last reset.
	/// </summary>
	private void Reset19(Tree sender) {
		if (!stackIdx19Rst) {
			return;
		}
		ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx19Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 50 and float 0 over sequence node 21.
	/// </summary>
	private BehaveResult Tick20(Tree sender) {
		stackIdx20Rst = true;
		SetActiveComponent(20);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(50, init20, sender, string.Empty, 0);
		sender.LastTickedDecorator = 50;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick21(sender)) {
					case BehaveResult.Success: {
						Reset20(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset20(sender);
						return BehaveResult.Failure;
					}
					default: {
						init20 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset20(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick21(sender)) {
					case BehaveResult.Success: {
						Reset21(sender);
					} break;
					case BehaveResult.Failure: {
						Reset21(sender);
					} break;
				}
				init20 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init20, resets decorator 50 and then sequence node 21.
	/// </summary>
	private void Reset20(Tree sender) {
		if (!stackIdx20Rst) {
			return;
		}
		init20 = true;
		sender.ResetAgent(50, sender, string.Empty, 0);
		Reset21(sender);
		stackIdx20Rst = false;
	}
	/// <summary>
	/// Sequence node 21 over decorator node 22 (ID 43) and then decorator node 31 (ID 45), both
	/// with float 0.1.
	/// </summary>
	private BehaveResult Tick21(Tree sender) {
		stackIdx21Rst = true;
		SetActiveComponent(21);
		BehaveResult childResult;
		switch (stackIdx21) {
			case 0:
				childResult = Tick22(sender);
				break;
			case 1:
				childResult = Tick31(sender);
				break;
			default:
				Reset21(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx21++;
				if (stackIdx21 >= 2) {
					Reset21(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset21(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx21 and resets nodes 22 and 31.
	/// </summary>
	private void Reset21(Tree sender) {
		if (!stackIdx21Rst) {
			return;
		}
		stackIdx21 = 0;
		Reset22(sender);
		Reset31(sender);
		stackIdx21Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 43 and float 0.1 over sequence node 23. If the decorator fails,
	/// Tick22 reports Success, and sequence 21 goes on to node 31 on the next tick.
	/// </summary>
	private BehaveResult Tick22(Tree sender) {
		stackIdx22Rst = true;
		SetActiveComponent(22);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(43, init22, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 43;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick23(sender)) {
					case BehaveResult.Success: {
						Reset22(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset22(sender);
						return BehaveResult.Failure;
					}
					default: {
						init22 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset22(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick23(sender)) {
					case BehaveResult.Success: {
						Reset23(sender);
					} break;
					case BehaveResult.Failure: {
						Reset23(sender);
					} break;
				}
				init22 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init22 and resets decorator 43 with float 0.1, matching the tick call, before
	/// resetting node 23.
	/// </summary>
	private void Reset22(Tree sender) {
		if (!stackIdx22Rst) {
			return;
		}
		init22 = true;
		sender.ResetAgent(43, sender, string.Empty, 0.1f);
		Reset23(sender);
		stackIdx22Rst = false;
	}
	/// <summary>
	/// Sequence node 23 over decorator node 24 (ID 51, float 6) and then decorator node 29 (ID 48,
	/// float 6).
	/// </summary>
	private BehaveResult Tick23(Tree sender) {
		stackIdx23Rst = true;
		SetActiveComponent(23);
		BehaveResult childResult;
		switch (stackIdx23) {
			case 0:
				childResult = Tick24(sender);
				break;
			case 1:
				childResult = Tick29(sender);
				break;
			default:
				Reset23(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx23++;
				if (stackIdx23 >= 2) {
					Reset23(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset23(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx23 and resets nodes 24 and 29.
	/// </summary>
	private void Reset23(Tree sender) {
		if (!stackIdx23Rst) {
			return;
		}
		stackIdx23 = 0;
		Reset24(sender);
		Reset29(sender);
		stackIdx23Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 51 and float 6 over sequence node 25.
	/// </summary>
	private BehaveResult Tick24(Tree sender) {
		stackIdx24Rst = true;
		SetActiveComponent(24);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(51, init24, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 51;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick25(sender)) {
					case BehaveResult.Success: {
						Reset24(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset24(sender);
						return BehaveResult.Failure;
					}
					default: {
						init24 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset24(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick25(sender)) {
					case BehaveResult.Success: {
						Reset25(sender);
					} break;
					case BehaveResult.Failure: {
						Reset25(sender);
					} break;
				}
				init24 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init24 and resets decorator 51 with float 6, then sequence node 25.
	/// </summary>
	private void Reset24(Tree sender) {
		if (!stackIdx24Rst) {
			return;
		}
		init24 = true;
		sender.ResetAgent(51, sender, string.Empty, 6f);
		Reset25(sender);
		stackIdx24Rst = false;
	}
	/// <summary>
	/// Sequence node 25 over decorator node 26 and then reference node 28. Node 28 has no
	/// decorator, so once node 26 finishes successfully, ref28 runs on the next tick with no
	/// further check.
	/// </summary>
	private BehaveResult Tick25(Tree sender) {
		stackIdx25Rst = true;
		SetActiveComponent(25);
		BehaveResult childResult;
		switch (stackIdx25) {
			case 0:
				childResult = Tick26(sender);
				break;
			case 1:
				childResult = Tick28(sender);
				break;
			default:
				Reset25(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx25++;
				if (stackIdx25 >= 2) {
					Reset25(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset25(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx25 and resets nodes 26 and 28.
	/// </summary>
	private void Reset25(Tree sender) {
		if (!stackIdx25Rst) {
			return;
		}
		stackIdx25 = 0;
		Reset26(sender);
		Reset28(sender);
		stackIdx25Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 42 and float 15 over reference node 27.
	/// </summary>
	private BehaveResult Tick26(Tree sender) {
		stackIdx26Rst = true;
		SetActiveComponent(26);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(42, init26, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 42;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick27(sender)) {
					case BehaveResult.Success: {
						Reset26(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset26(sender);
						return BehaveResult.Failure;
					}
					default: {
						init26 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset26(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick27(sender)) {
					case BehaveResult.Success: {
						Reset27(sender);
					} break;
					case BehaveResult.Failure: {
						Reset27(sender);
					} break;
				}
				init26 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init26, resets decorator 42 with float 15 and then the nested tree in node 27.
	/// </summary>
	private void Reset26(Tree sender) {
		if (!stackIdx26Rst) {
			return;
		}
		init26 = true;
		sender.ResetAgent(42, sender, string.Empty, 15f);
		Reset27(sender);
		stackIdx26Rst = false;
	}
	/// <summary>
	/// Reference node ticking ref27. Running leaves the nested tree's own state in place for the
	/// next tick.
	/// </summary>
	private BehaveResult Tick27(Tree sender) {
		stackIdx27Rst = true;
		SetActiveComponent(27);
		BehaveResult referenceResult;
		referenceResult = ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset27(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset27(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref27 only if node 27 ticked since its last reset.
	/// </summary>
	private void Reset27(Tree sender) {
		if (!stackIdx27Rst) {
			return;
		}
		ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx27Rst = false;
	}
	/// <summary>
	/// Reference node ticking ref28 as the unguarded second step of sequence 25.
	/// </summary>
	private BehaveResult Tick28(Tree sender) {
		stackIdx28Rst = true;
		SetActiveComponent(28);
		BehaveResult referenceResult;
		referenceResult = ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset28(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset28(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref28 only if node 28 ticked since its last reset.
	/// </summary>
	private void Reset28(Tree sender) {
		if (!stackIdx28Rst) {
			return;
		}
		ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx28Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 48 and float 6 over reference node 30. Node 14 uses the same ID with
	/// float 20.
	/// </summary>
	private BehaveResult Tick29(Tree sender) {
		stackIdx29Rst = true;
		SetActiveComponent(29);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(48, init29, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 48;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick30(sender)) {
					case BehaveResult.Success: {
						Reset29(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset29(sender);
						return BehaveResult.Failure;
					}
					default: {
						init29 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset29(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick30(sender)) {
					case BehaveResult.Success: {
						Reset30(sender);
					} break;
					case BehaveResult.Failure: {
						Reset30(sender);
					} break;
				}
				init29 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init29, resets decorator 48 with float 6 and then node 30.
	/// </summary>
	private void Reset29(Tree sender) {
		if (!stackIdx29Rst) {
			return;
		}
		init29 = true;
		sender.ResetAgent(48, sender, string.Empty, 6f);
		Reset30(sender);
		stackIdx29Rst = false;
	}
	/// <summary>
	/// Reference node ticking ref30 with the sender's agent and data.
	/// </summary>
	private BehaveResult Tick30(Tree sender) {
		stackIdx30Rst = true;
		SetActiveComponent(30);
		BehaveResult referenceResult;
		referenceResult = ref30.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset30(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset30(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref30 only if node 30 ticked since its last reset.
	/// </summary>
	private void Reset30(Tree sender) {
		if (!stackIdx30Rst) {
			return;
		}
		ref30.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx30Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 45 and float 0.1 over reference node 32. It is the second child of
	/// sequence 21, after node 22's ID 43 with the same float.
	/// </summary>
	private BehaveResult Tick31(Tree sender) {
		stackIdx31Rst = true;
		SetActiveComponent(31);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(45, init31, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 45;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick32(sender)) {
					case BehaveResult.Success: {
						Reset31(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset31(sender);
						return BehaveResult.Failure;
					}
					default: {
						init31 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset31(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick32(sender)) {
					case BehaveResult.Success: {
						Reset32(sender);
					} break;
					case BehaveResult.Failure: {
						Reset32(sender);
					} break;
				}
				init31 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init31, resets decorator 45 with float 0.1 and then node 32.
	/// </summary>
	private void Reset31(Tree sender) {
		if (!stackIdx31Rst) {
			return;
		}
		init31 = true;
		sender.ResetAgent(45, sender, string.Empty, 0.1f);
		Reset32(sender);
		stackIdx31Rst = false;
	}
	/// <summary>
	/// Reference node ticking ref32. Its finish is passed straight up to decorator node 31.
	/// </summary>
	private BehaveResult Tick32(Tree sender) {
		stackIdx32Rst = true;
		SetActiveComponent(32);
		BehaveResult referenceResult;
		referenceResult = ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset32(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset32(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref32 only if node 32 ticked since its last reset.
	/// </summary>
	private void Reset32(Tree sender) {
		if (!stackIdx32Rst) {
			return;
		}
		ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx32Rst = false;
	}
	/// <summary>
	/// Sequence node 33 over decorator node 34 and then the unguarded reference node 36.
	/// </summary>
	private BehaveResult Tick33(Tree sender) {
		stackIdx33Rst = true;
		SetActiveComponent(33);
		BehaveResult childResult;
		switch (stackIdx33) {
			case 0:
				childResult = Tick34(sender);
				break;
			case 1:
				childResult = Tick36(sender);
				break;
			default:
				Reset33(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx33++;
				if (stackIdx33 >= 2) {
					Reset33(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset33(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx33 and resets nodes 34 and 36.
	/// </summary>
	private void Reset33(Tree sender) {
		if (!stackIdx33Rst) {
			return;
		}
		stackIdx33 = 0;
		Reset34(sender);
		Reset36(sender);
		stackIdx33Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 49 and float 0 over reference node 35, mirroring node 18 but with its
	/// own init flag and nested tree.
	/// </summary>
	private BehaveResult Tick34(Tree sender) {
		stackIdx34Rst = true;
		SetActiveComponent(34);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(49, init34, sender, string.Empty, 0);
		sender.LastTickedDecorator = 49;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick35(sender)) {
					case BehaveResult.Success: {
						Reset34(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset34(sender);
						return BehaveResult.Failure;
					}
					default: {
						init34 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset34(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick35(sender)) {
					case BehaveResult.Success: {
						Reset35(sender);
					} break;
					case BehaveResult.Failure: {
						Reset35(sender);
					} break;
				}
				init34 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init34, resets decorator 49 and then node 35.
	/// </summary>
	private void Reset34(Tree sender) {
		if (!stackIdx34Rst) {
			return;
		}
		init34 = true;
		sender.ResetAgent(49, sender, string.Empty, 0);
		Reset35(sender);
		stackIdx34Rst = false;
	}
	/// <summary>
	/// Reference node ticking ref35, a separate instance from ref19.
	/// </summary>
	private BehaveResult Tick35(Tree sender) {
		stackIdx35Rst = true;
		SetActiveComponent(35);
		BehaveResult referenceResult;
		referenceResult = ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset35(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset35(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref35 only if node 35 ticked since its last reset.
	/// </summary>
	private void Reset35(Tree sender) {
		if (!stackIdx35Rst) {
			return;
		}
		ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx35Rst = false;
	}
	/// <summary>
	/// Reference node ticking ref36. It runs after node 34 succeeds, including the case where
	/// decorator 49 failed.
	/// </summary>
	private BehaveResult Tick36(Tree sender) {
		stackIdx36Rst = true;
		SetActiveComponent(36);
		BehaveResult referenceResult;
		referenceResult = ref36.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset36(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset36(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref36 only if node 36 ticked since its last reset.
	/// </summary>
	private void Reset36(Tree sender) {
		if (!stackIdx36Rst) {
			return;
		}
		ref36.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx36Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 47 and float 20 over sequence node 38. It is the second child of
	/// sequence 2, after node 3's ID 46 with the same float.
	/// </summary>
	private BehaveResult Tick37(Tree sender) {
		stackIdx37Rst = true;
		SetActiveComponent(37);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(47, init37, sender, string.Empty, 20f);
		sender.LastTickedDecorator = 47;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick38(sender)) {
					case BehaveResult.Success: {
						Reset37(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset37(sender);
						return BehaveResult.Failure;
					}
					default: {
						init37 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset37(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick38(sender)) {
					case BehaveResult.Success: {
						Reset38(sender);
					} break;
					case BehaveResult.Failure: {
						Reset38(sender);
					} break;
				}
				init37 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init37, resets decorator 47 with float 20 and then sequence node 38.
	/// </summary>
	private void Reset37(Tree sender) {
		if (!stackIdx37Rst) {
			return;
		}
		init37 = true;
		sender.ResetAgent(47, sender, string.Empty, 20f);
		Reset38(sender);
		stackIdx37Rst = false;
	}
	/// <summary>
	/// Sequence node 38 over decorator node 39 and then reference node 41.
	/// </summary>
	private BehaveResult Tick38(Tree sender) {
		stackIdx38Rst = true;
		SetActiveComponent(38);
		BehaveResult childResult;
		switch (stackIdx38) {
			case 0:
				childResult = Tick39(sender);
				break;
			case 1:
				childResult = Tick41(sender);
				break;
			default:
				Reset38(sender);
				return BehaveResult.Success;
		}
		switch (childResult) {
			case BehaveResult.Success:
				stackIdx38++;
				if (stackIdx38 >= 2) {
					Reset38(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset38(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds stackIdx38 and resets nodes 39 and 41.
	/// </summary>
	private void Reset38(Tree sender) {
		if (!stackIdx38Rst) {
			return;
		}
		stackIdx38 = 0;
		Reset39(sender);
		Reset41(sender);
		stackIdx38Rst = false;
	}
	/// <summary>
	/// Decorator node with ID 46 and float 30 over reference node 40. This is the third float used
	/// with ID 46 in this tree, after 20 and 6.
	/// </summary>
	private BehaveResult Tick39(Tree sender) {
		stackIdx39Rst = true;
		SetActiveComponent(39);
		BehaveResult decoratorResult;
		decoratorResult = sender.TickAgent(46, init39, sender, string.Empty, 30f);
		sender.LastTickedDecorator = 46;
		switch (decoratorResult) {
			case BehaveResult.Success: {
				switch (Tick40(sender)) {
					case BehaveResult.Success: {
						Reset39(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure: {
						Reset39(sender);
						return BehaveResult.Failure;
					}
					default: {
						init39 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure: {
				Reset39(sender);
				return BehaveResult.Success;
			}
			default: {
				switch (Tick40(sender)) {
					case BehaveResult.Success: {
						Reset40(sender);
					} break;
					case BehaveResult.Failure: {
						Reset40(sender);
					} break;
				}
				init39 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Restores init39, resets decorator 46 with float 30 and then node 40.
	/// </summary>
	private void Reset39(Tree sender) {
		if (!stackIdx39Rst) {
			return;
		}
		init39 = true;
		sender.ResetAgent(46, sender, string.Empty, 30f);
		Reset40(sender);
		stackIdx39Rst = false;
	}
	/// <summary>
	/// Reference node ticking ref40 under decorator 46.
	/// </summary>
	private BehaveResult Tick40(Tree sender) {
		stackIdx40Rst = true;
		SetActiveComponent(40);
		BehaveResult referenceResult;
		referenceResult = ref40.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset40(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset40(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref40 only if node 40 ticked since its last reset.
	/// </summary>
	private void Reset40(Tree sender) {
		if (!stackIdx40Rst) {
			return;
		}
		ref40.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx40Rst = false;
	}
	/// <summary>
	/// Reference node ticking ref41. It runs after node 39 succeeds, whether or not decorator 46
	/// passed.
	/// </summary>
	private BehaveResult Tick41(Tree sender) {
		stackIdx41Rst = true;
		SetActiveComponent(41);
		BehaveResult referenceResult;
		referenceResult = ref41.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset41(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset41(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref41 only if node 41 ticked since its last reset.
	/// </summary>
	private void Reset41(Tree sender) {
		if (!stackIdx41Rst) {
			return;
		}
		ref41.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx41Rst = false;
	}
	/// <summary>
	/// Reference node ticking ref42 as the root's second child. It is reached only after node 1
	/// returns Success, which includes the case where decorator 40 failed.
	/// </summary>
	private BehaveResult Tick42(Tree sender) {
		stackIdx42Rst = true;
		SetActiveComponent(42);
		BehaveResult referenceResult;
		referenceResult = ref42.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (referenceResult) {
			case BehaveResult.Success: {
				Reset42(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
				Reset42(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref42 only if node 42 ticked since its last reset. Reset0 calls this on every root
	/// reset.
	/// </summary>
	private void Reset42(Tree sender) {
		if (!stackIdx42Rst) {
			return;
		}
		ref42.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		stackIdx42Rst = false;
	}
}

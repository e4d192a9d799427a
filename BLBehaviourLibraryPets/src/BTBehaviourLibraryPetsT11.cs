/*
 * Runs one behaviour tree as a hand-unrolled state machine. Tick enters at Tick0, and each node is
 * a TickN/ResetN pair that keeps its progress in the idxN, rstN and initN fields, returning
 * Running so it can resume on a later Tick. Decorator and action leaves call sender.TickAgent; for
 * this class that picks a registered init, tick or reset delegate by id, or falls back to the
 * agent. Reference leaves tick the nested tree instances held in refN. The Set*Forward methods and
 * ReflectForwards fill the delegate slots, ResetForwards hands them to Resources.ClearDelegate,
 * and a Reset requested during a tick is put off until Tick has unwound.
 */
using Behave.Runtime;

/// <summary>
/// Upper node layout by component number: sequence 0 runs 1 then 35. Node 1 (WhileAlive) wraps
/// sequence 2 of 3 and 30. Node 3 (WhilePlayerInRange, 25) wraps sequence 4 of 5 and 14. Node 5
/// (WhileTargetNotInRange, 25) wraps sequence 6 of 7 and 12. Node 7 (WhilePlayerInRange, 6) wraps
/// the three-step sequence 8 of Stop, StartAnimation and FacePlayer. Node 12
/// (WhilePlayerNotInRange, 6) wraps ref13.
/// </summary>
public class BTBehaviourLibraryPetsT11 : Tree
{
	/// <summary>
	/// Holds the float argument of the TickAgent or ResetAgent call in progress. TickAgent puts it
	/// back to 0 when it finishes.
	/// </summary>
	private float activeFloatParameter = 0f;
	/// <summary>
	/// Set only while Tick or Reset is running and null otherwise, so ActiveAgent returns null
	/// between calls.
	/// </summary>
	private IAgent activeAgent;
	/// <summary>
	/// Same lifetime as activeAgent: the data object passed to Tick or Reset, cleared to null
	/// before either returns.
	/// </summary>
	private object activeData;
	/// <summary>
	/// Chosen by SetActiveComponent, its only writer. It is non-null only when the last node
	/// entered is one of the refN reference nodes, and it keeps that value after the tick ends.
	/// </summary>
	private Tree activeReferenceTree = null;

	/// <summary>
	/// Number of the node most recently entered by a TickN call, and -1 before the first tick.
	/// Reset methods never change it, so after a reset it still names the last node ticked.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id of the library action or decorator being dispatched by TickAgent or ResetAgent. It is -1
	/// when no dispatch is under way.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Holds the string argument of the current dispatch. For example, it is "Stand" while Tick10's
	/// StartAnimation call runs, and empty again afterwards.
	/// </summary>
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Set by callers through ActiveContext. Reset returns it to Unknown, and nothing else in this
	/// class reads it.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// Written through the LastTickedAction and LastTickedDecorator setters, which also copy the
	/// value into lastTicked. Reset returns both enums to Unknown but leaves lastTicked as it was.
	/// </summary>
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Stamped with Resources.Time at the start of each Tick, before any node runs.
	/// </summary>
	private float lastTickTime = 0f;
	private int lastTicked = 0;

	/// <summary>
	/// True only between the start and end of Tick. Reset checks it to decide whether to run now or
	/// defer.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set when Reset is called while a tick is in progress. Tick replays the reset once Tick0 has
	/// returned.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// The init flag of the most recent TickAgent call, exposed as TickInit. It is not cleared when
	/// the call ends.
	/// </summary>
	private bool init;

	/// <summary>
	/// Each library action and decorator has three delegate slots. The AIF or DIF slot runs on an
	/// init tick and can veto with Failure; the ATF or DTF slot replaces the per-tick call; the ARF
	/// or DRF slot replaces the reset call. A null slot makes TickAgent and ResetAgent fall back to
	/// sender.ActiveAgent.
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
	/// <summary>
	/// Stop and stop are separate enum members with their own three slots. Each is dispatched, set
	/// and reflected under its own name.
	/// </summary>
	private TickForward AIFstop;
	private TickForward ATFstop;
	private ResetForward ARFstop;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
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
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFFacePlayer;
	private TickForward ATFFacePlayer;
	private ResetForward ARFFacePlayer;
	/// <summary>
	/// The decorator slots follow the same init, tick and reset triple as the actions, prefixed D
	/// instead of A.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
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

	/// <summary>
	/// idxN is the cursor of sequence node N, the index of the child to tick next. It only grows
	/// during ticks and goes back to 0 in ResetN.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN is set when node N is entered and cleared by ResetN. A ResetN on a node untouched since
	/// its last reset therefore returns at once, and its children and agent are not reset a second
	/// time.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private int idx6;
	private bool rst6;
	private bool rst7;
	private int idx8;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;
	private int idx15;
	private bool rst15;
	private bool rst16;
	private int idx17;
	private bool rst17;
	private bool rst18;
	private bool rst19;
	private bool rst20;
	private int idx21;
	private bool rst21;
	private bool rst22;
	private bool rst23;
	private bool rst24;
	private bool rst25;
	private int idx26;
	private bool rst26;
	private bool rst27;
	private bool rst28;
	private bool rst29;
	private bool rst30;
	private int idx31;
	private bool rst31;
	private bool rst32;
	private bool rst33;
	private bool rst34;
	private bool rst35;

	/// <summary>
	/// initN is passed as the init flag for leaf N. It is true on the first tick after a reset and
	/// false once the node has returned Running, so TickAgent calls the init forward only at the
	/// start of each run.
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
	/// Each refN is a nested tree built with its parameterless constructor and never given an agent
	/// here. Every tick passes it sender.ActiveAgent and sender.ActiveData.
	/// </summary>
	private BTBehaviourLibraryPetsT18 ref13 = new BTBehaviourLibraryPetsT18();
	private bool init14 = true;
	private bool init16 = true;
	private bool init18 = true;
	private BTBehaviourLibraryPetsT13 ref19 = new BTBehaviourLibraryPetsT13();
	private bool init20 = true;
	private bool init22 = true;
	private BTBehaviourLibraryPetsT12 ref23 = new BTBehaviourLibraryPetsT12();
	private bool init24 = true;
	private BTBehaviourLibraryPetsT15 ref25 = new BTBehaviourLibraryPetsT15();
	private bool init27 = true;
	/// <summary>
	/// ref28 and ref29 share their types with ref19 and ref13 but are separate instances, so each
	/// of them keeps its own progress and resets on its own.
	/// </summary>
	private BTBehaviourLibraryPetsT13 ref28 = new BTBehaviourLibraryPetsT13();
	private BTBehaviourLibraryPetsT18 ref29 = new BTBehaviourLibraryPetsT18();
	private bool init30 = true;
	private bool init32 = true;
	private BTBehaviourLibraryPetsT16 ref33 = new BTBehaviourLibraryPetsT16();
	private BTBehaviourLibraryPetsT19 ref34 = new BTBehaviourLibraryPetsT19();
	private BTBehaviourLibraryPetsT14 ref35 = new BTBehaviourLibraryPetsT14();

	/// <summary>
	/// Tells the runtime which enum lists this library's actions.
	/// </summary>
	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryPets.ActionType); }
	}
	public override bool TickActive
	{
		get { return tickActive; }
	}
	public override int ActiveContext
	{
		get { return ((int)activeContext); }
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}
	/// <summary>
	/// Returns the constant 3. Nothing in this class reads it.
	/// </summary>
	public override float Frequency
	{
		get { return 3f; }
	}
	public override int ActiveID
	{
		get { return activeID; }
	}
	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}
	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	public override object ActiveData
	{
		get { return activeData; }
	}
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	public override int LastTickedAction
	{
		get { return ((int)lastTickedAction); }
		// Stores the action and also copies its numeric value into lastTicked, so LastTicked
		// reports whichever setter ran last.
		set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = ((int)lastTickedAction); }
	}
	public override int LastTickedDecorator
	{
		get { return ((int)lastTickedDecorator); }
		// Same as the action setter: lastTicked takes the decorator's numeric value and overwrites
		// any action stored before.
		set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = ((int)lastTickedDecorator); }
	}
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	/// <summary>
	/// Fixed tree name, also returned by ToString.
	/// </summary>
	public override string Name
	{
		get { return "BASILISK/BasiliskBehaviour"; }
	}
	public override string ToString()
	{
		return Name;
	}
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}
	public override bool TickInit
	{
		get { return init; }
	}
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	/// <summary>
	/// Constant returned to the runtime; no code here depends on it.
	/// </summary>
	public override int DataSize
	{
		get { return 950; }
	}
	/// <summary>
	/// Debug support is switched off and no asset bytes are supplied; both are constants.
	/// </summary>
	public override bool DebugAvailable
	{
		get { return false; }
	}
	public override byte[] AssetData
	{
		get { return null; }
	}
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set {}
	}
	
	/// <summary>
	/// Initialises the runtime, binds the tree to the agent through the base class and, if
	/// reflectAgent is true, fills the forward slots from the agent's members.
	/// </summary>
	internal BTBehaviourLibraryPetsT11 (IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);

		if (reflectAgent)
		{
			// Reflection runs after base.Init, so the slots are filled on an already bound tree.
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Shorthand that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT11 (IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Leaves the tree unbound with every forward slot null. Until forwards are set, TickAgent
	/// routes every known id to sender.ActiveAgent.Tick.
	/// </summary>
	internal BTBehaviourLibraryPetsT11 ()
	{
		Core.Init();
	}

	/// <summary>
	/// Runs one step of the whole tree. It publishes agent and data for the duration of the step,
	/// evaluates the root, then clears them again. The result is Running while any node is still in
	/// progress.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		tickActive = true;

		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// The root receives sender, not this. Every node asks sender for TickAgent, ActiveAgent,
		// ActiveData and the LastTicked setters.
		BehaveResult result = Tick0(sender);

		// Cleared before any deferred reset runs. Reset sets them again from its own arguments.
		activeData = null;
		activeAgent = null;

		tickActive = false;

		// Replays a Reset that arrived mid-tick, using this call's agent, sender and data.
		// tickActive is already false, so the reset is carried out in full.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	/// <summary>
	/// Rewinds the whole tree to its start through Reset0 and clears the last-ticked enums and the
	/// context. If a tick is in progress it only records the request.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data)
	{
		// Resetting while Tick0 is still on the stack would rewind cursors and flags that the
		// running node methods still use. The request is therefore stored and replayed at the end
		// of Tick.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}

		resetRequest = false;

		activeAgent = agent;
		activeData = data;

		// Reset0 cascades down only through nodes whose rst flag is set, meaning nodes entered
		// since their last reset.
		Reset0(sender);

		activeData = null;
		activeAgent = null;

		// lastTicked itself is not touched, so LastTicked still reports the last action or
		// decorator after a reset.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one library action or decorator by numeric id and returns its result. It
	/// publishes id, init and both parameters while the call runs, then clears the id and
	/// parameters.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Overwritten by every case. Each case assigns a result, and the default case sets
		// Failure.
		BehaveResult result = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		case ((int)BLBehaviourLibraryPets.ActionType.Stop):
		{
			// With init true and an init forward that returns anything but Failure, the tick
			// forward or the agent still runs in the same call. The init forward's own result
			// counts only when it is Failure. With init false the init forward is skipped
			// entirely.
			if (init && AIFStop != null && AIFStop(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFStop != null) { result = ATFStop(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.StartAnimation):
		{
			// StartAnimation follows the same three-way choice. Tick10 reaches it with the string
			// "Stand", readable as ActiveStringParameter during the call.
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Wait):
		{
			// Wait has the same dispatch. No node in this tree uses it, but it stays reachable
			// when another tree calls TickAgent on this one.
			if (init && AIFWait != null && AIFWait(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFWait != null) { result = ATFWait(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.stop):
		{
			// The lowercase stop member is dispatched through its own AIFstop and ATFstop slots,
			// separately from Stop.
			if (init && AIFstop != null && AIFstop(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFstop != null) { result = ATFstop(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir):
		{
			// Each remaining action case repeats the same order: optional init veto, then tick
			// forward, then agent fallback.
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.SeekTarget):
		{
			if (init && AIFSeekTarget != null && AIFSeekTarget(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.EvadeTarget):
		{
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.SeekPlayer):
		{
			if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFSeekPlayer != null) { result = ATFSeekPlayer(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.DieEffect):
		{
			if (init && AIFDieEffect != null && AIFDieEffect(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFDieEffect != null) { result = ATFDieEffect(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer):
		{
			if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFTeleportToPlayer != null) { result = ATFTeleportToPlayer(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.NotifyDeath):
		{
			if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.PetLoseExperience):
		{
			if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFPetLoseExperience != null) { result = ATFPetLoseExperience(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Destroy):
		{
			if (init && AIFDestroy != null && AIFDestroy(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFDestroy != null) { result = ATFDestroy(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Attack):
		{
			if (init && AIFAttack != null && AIFAttack(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFAttack != null) { result = ATFAttack(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.FacePlayer):
		{
			if (init && AIFFacePlayer != null && AIFFacePlayer(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (ATFFacePlayer != null) { result = ATFFacePlayer(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		// Decorator ids share this switch with action ids. If any decorator value equalled an
		// action value, the duplicate case labels would not compile.
		case ((int)BLBehaviourLibraryPets.DecoratorType.Duration):
		{
			if (init && DIFDuration != null && DIFDuration(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFDuration != null) { result = DTFDuration(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.IfRandom):
		{
			// A decorator dispatch returns the raw decorator result. The calling node, not this
			// method, decides what Success, Failure or Running means for its child.
			if (init && DIFIfRandom != null && DIFIfRandom(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFIfRandom != null) { result = DTFIfRandom(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange):
		{
			if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFWhilePlayerInRange != null) { result = DTFWhilePlayerInRange(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange):
		{
			if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFWhileTargetNotInRange != null) { result = DTFWhileTargetNotInRange(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange):
		{
			if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFWhilePlayerNotInRange != null) { result = DTFWhilePlayerNotInRange(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange):
		{
			if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFWhileTargetInRange != null) { result = DTFWhileTargetInRange(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotCreative):
		{
			if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFWhileNotCreative != null) { result = DTFWhileNotCreative(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot):
		{
			if (init && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFWhileTargetIsLoot != null) { result = DTFWhileTargetIsLoot(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob):
		{
			if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFWhileTargetIsMob != null) { result = DTFWhileTargetIsMob(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileHealth):
		{
			// WhileHealth and WhileNotHealth are reached with 0.2 as the float parameter from
			// Tick22 and Tick24.
			if (init && DIFWhileHealth != null && DIFWhileHealth(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFWhileHealth != null) { result = DTFWhileHealth(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotHealth):
		{
			if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFWhileNotHealth != null) { result = DTFWhileNotHealth(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileAlive):
		{
			if (init && DIFWhileAlive != null && DIFWhileAlive(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; }
			else if (DTFWhileAlive != null) { result = DTFWhileAlive(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }

			break;
		}
		default:
		{
			// An unknown id logs an error and fails without calling any forward or the agent.
			Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			result = BehaveResult.Failure;
			break;
		}
		}

		// The id and parameters are cleared after every dispatch. init is left at its last value
		// for TickInit.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}

	/// <summary>
	/// Undoes one action or decorator by id. A registered reset forward replaces the agent's reset;
	/// otherwise sender.ActiveAgent.Reset is called.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		case ((int)BLBehaviourLibraryPets.ActionType.Stop):
		{
			// On this early return the agent reset is skipped, and the string and float parameters
			// keep the values set above; only activeID goes back to -1.
			if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.StartAnimation):
		{
			if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Wait):
		{
			if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.stop):
		{
			if (ARFstop != null) { ARFstop(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir):
		{
			if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.SeekTarget):
		{
			if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.EvadeTarget):
		{
			if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.SeekPlayer):
		{
			if (ARFSeekPlayer != null) { ARFSeekPlayer(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.DieEffect):
		{
			if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer):
		{
			if (ARFTeleportToPlayer != null) { ARFTeleportToPlayer(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.NotifyDeath):
		{
			if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.PetLoseExperience):
		{
			if (ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Destroy):
		{
			if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Attack):
		{
			if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.FacePlayer):
		{
			if (ARFFacePlayer != null) { ARFFacePlayer(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.Duration):
		{
			// The decorator reset cases mirror the action ones: a set DRF slot takes over, and a
			// null slot falls through to the agent.
			if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.IfRandom):
		{
			if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange):
		{
			if (DRFWhilePlayerInRange != null) { DRFWhilePlayerInRange(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange):
		{
			if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange):
		{
			if (DRFWhilePlayerNotInRange != null) { DRFWhilePlayerNotInRange(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange):
		{
			if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotCreative):
		{
			if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot):
		{
			if (DRFWhileTargetIsLoot != null) { DRFWhileTargetIsLoot(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob):
		{
			if (DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileHealth):
		{
			if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotHealth):
		{
			if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }

			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileAlive):
		{
			if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }

			break;
		}
		}

		// Reached when the matching reset slot is null, and also for ids matching no case, since
		// this switch has no default branch.
		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the init forward for id. Passing null empties the slot, so TickAgent skips the init
	/// step for that id. Returns false and changes nothing for an unknown id.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init)
	{
		switch(id)
		{
		case ((int)BLBehaviourLibraryPets.ActionType.Stop):
		{
			AIFStop = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.StartAnimation):
		{
			AIFStartAnimation = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Wait):
		{
			AIFWait = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.stop):
		{
			AIFstop = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir):
		{
			AIFWalkRandomDir = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.SeekTarget):
		{
			AIFSeekTarget = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.EvadeTarget):
		{
			AIFEvadeTarget = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.SeekPlayer):
		{
			AIFSeekPlayer = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.DieEffect):
		{
			AIFDieEffect = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer):
		{
			AIFTeleportToPlayer = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.NotifyDeath):
		{
			AIFNotifyDeath = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.PetLoseExperience):
		{
			AIFPetLoseExperience = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Destroy):
		{
			AIFDestroy = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Attack):
		{
			AIFAttack = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.FacePlayer):
		{
			AIFFacePlayer = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.Duration):
		{
			DIFDuration = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.IfRandom):
		{
			DIFIfRandom = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange):
		{
			DIFWhilePlayerInRange = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange):
		{
			DIFWhileTargetNotInRange = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange):
		{
			DIFWhilePlayerNotInRange = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange):
		{
			DIFWhileTargetInRange = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotCreative):
		{
			DIFWhileNotCreative = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot):
		{
			DIFWhileTargetIsLoot = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob):
		{
			DIFWhileTargetIsMob = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileHealth):
		{
			DIFWhileHealth = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotHealth):
		{
			DIFWhileNotHealth = init;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileAlive):
		{
			DIFWhileAlive = init;
			break;
		}
		// Unknown ids report false so the caller can tell the id was not taken.
		default:
			return false;
		}

		return true;
	}

	/// <summary>
	/// Stores the per-tick forward for id. A null value makes TickAgent fall back to
	/// sender.ActiveAgent.Tick. The true or false return follows the same rule as SetInitForward.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick)
	{
		switch(id)
		{
		case ((int)BLBehaviourLibraryPets.ActionType.Stop):
		{
			ATFStop = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.StartAnimation):
		{
			ATFStartAnimation = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Wait):
		{
			ATFWait = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.stop):
		{
			ATFstop = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir):
		{
			ATFWalkRandomDir = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.SeekTarget):
		{
			ATFSeekTarget = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.EvadeTarget):
		{
			ATFEvadeTarget = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.SeekPlayer):
		{
			ATFSeekPlayer = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.DieEffect):
		{
			ATFDieEffect = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer):
		{
			ATFTeleportToPlayer = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.NotifyDeath):
		{
			ATFNotifyDeath = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.PetLoseExperience):
		{
			ATFPetLoseExperience = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Destroy):
		{
			ATFDestroy = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Attack):
		{
			ATFAttack = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.FacePlayer):
		{
			ATFFacePlayer = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.Duration):
		{
			DTFDuration = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.IfRandom):
		{
			DTFIfRandom = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange):
		{
			DTFWhilePlayerInRange = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange):
		{
			DTFWhileTargetNotInRange = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange):
		{
			DTFWhilePlayerNotInRange = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange):
		{
			DTFWhileTargetInRange = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotCreative):
		{
			DTFWhileNotCreative = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot):
		{
			DTFWhileTargetIsLoot = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob):
		{
			DTFWhileTargetIsMob = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileHealth):
		{
			DTFWhileHealth = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotHealth):
		{
			DTFWhileNotHealth = tick;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileAlive):
		{
			DTFWhileAlive = tick;
			break;
		}
		default:
			return false;
		}

		return true;
	}

	/// <summary>
	/// Stores the reset forward for id. A null value sends ResetAgent to sender.ActiveAgent.Reset
	/// for that id.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch(id)
		{
		case ((int)BLBehaviourLibraryPets.ActionType.Stop):
		{
			ARFStop = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.StartAnimation):
		{
			ARFStartAnimation = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Wait):
		{
			ARFWait = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.stop):
		{
			ARFstop = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir):
		{
			ARFWalkRandomDir = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.SeekTarget):
		{
			ARFSeekTarget = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.EvadeTarget):
		{
			ARFEvadeTarget = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.SeekPlayer):
		{
			ARFSeekPlayer = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.DieEffect):
		{
			ARFDieEffect = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer):
		{
			ARFTeleportToPlayer = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.NotifyDeath):
		{
			ARFNotifyDeath = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.PetLoseExperience):
		{
			ARFPetLoseExperience = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Destroy):
		{
			ARFDestroy = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.Attack):
		{
			ARFAttack = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.ActionType.FacePlayer):
		{
			ARFFacePlayer = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.Duration):
		{
			DRFDuration = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.IfRandom):
		{
			DRFIfRandom = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange):
		{
			DRFWhilePlayerInRange = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange):
		{
			DRFWhileTargetNotInRange = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange):
		{
			DRFWhilePlayerNotInRange = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange):
		{
			DRFWhileTargetInRange = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotCreative):
		{
			DRFWhileNotCreative = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot):
		{
			DRFWhileTargetIsLoot = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob):
		{
			DRFWhileTargetIsMob = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileHealth):
		{
			DRFWhileHealth = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotHealth):
		{
			DRFWhileNotHealth = reset;
			break;
		}
		case ((int)BLBehaviourLibraryPets.DecoratorType.WhileAlive):
		{
			DRFWhileAlive = reset;
			break;
		}
		default:
			return false;
		}

		return true;
	}

	/// <summary>
	/// Looks up forwards on target by name with one base.ReflectForwards call per id. Actions use
	/// the member name plus "Action", for example Stop gives StopAction; decorators add
	/// "Decorator", for example WhileAlive gives WhileAliveDecorator. A null target leaves every
	/// slot unchanged.
	/// </summary>
	public override void ReflectForwards (object target)
	{
		if (target != null)
		{
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Wait, "WaitAction");
		// stop is looked up as stopAction, separately from StopAction above.
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.stop, "stopAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir, "WalkRandomDirAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SeekTarget, "SeekTargetAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SeekPlayer, "SeekPlayerAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.DieEffect, "DieEffectAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.TeleportToPlayer, "TeleportToPlayerAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.NotifyDeath, "NotifyDeathAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.PetLoseExperience, "PetLoseExperienceAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Destroy, "DestroyAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Attack, "AttackAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.FacePlayer, "FacePlayerAction");
		// Decorator names follow the member name with the Decorator suffix.
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.Duration, "DurationDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.IfRandom, "IfRandomDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange, "WhilePlayerInRangeDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange, "WhileTargetNotInRangeDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange, "WhilePlayerNotInRangeDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange, "WhileTargetInRangeDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhileNotCreative, "WhileNotCreativeDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot, "WhileTargetIsLootDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob, "WhileTargetIsMobDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhileHealth, "WhileHealthDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhileNotHealth, "WhileNotHealthDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.WhileAlive, "WhileAliveDecorator");
		}
	}

	/// <summary>
	/// Hands every init, tick and reset slot of every action and decorator by reference to
	/// Resources.ClearDelegate, together with target. That helper decides for each slot whether it
	/// changes.
	/// </summary>
	public override void ResetForwards (object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFstop, target);
		Resources.ClearDelegate<TickForward>(ref ATFstop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFstop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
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
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFFacePlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFFacePlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFacePlayer, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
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
	}

	/// <summary>
	/// Records id as activeComponent and points activeReferenceTree at the refN with the same
	/// number, or at null for sequence, decorator and action nodes. For example, entering Tick23
	/// makes ActiveReferenceTree return ref23, and entering Tick24 afterwards sets it back to null.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		case(23):
		{
			activeReferenceTree = ref23;
			break;
		}
		case(25):
		{
			activeReferenceTree = ref25;
			break;
		}
		case(28):
		{
			activeReferenceTree = ref28;
			break;
		}
		case(29):
		{
			activeReferenceTree = ref29;
			break;
		}
		case(33):
		{
			activeReferenceTree = ref33;
			break;
		}
		case(34):
		{
			activeReferenceTree = ref34;
			break;
		}
		case(35):
		{
			activeReferenceTree = ref35;
			break;
		}
		case(13):
		{
			activeReferenceTree = ref13;
			break;
		}
		case(19):
		{
			activeReferenceTree = ref19;
			break;
		}
		// Every node number without a refN instance clears the reference.
		default:
		{
			activeReferenceTree = null;
			break;
		}
		}
	}

	/// <summary>
	/// Root sequence: the WhileAlive branch (node 1), then ref35. Each child that finishes moves
	/// the cursor on, and a Failure from either child resets the root and fails.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		// Marked before anything else so that Reset0 knows there is state to undo, even if a child
		// returns mid-way.
		rst0 = true;
		SetActiveComponent(0);

		switch(idx0)
		{
		case 0:
		{
			switch(Tick1(sender))
			{
			case BehaveResult.Success:
			{
				// After node 1 succeeds, idx0 becomes 1 and the root returns Running. ref35 is
				// first ticked on the next Tick call, not this one.
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		// Reaching this case means node 1 finished with Success, which also happens when the
		// WhileAlive decorator itself fails (see Tick1).
		case 1:
		{
			switch(Tick35(sender))
			{
			case BehaveResult.Success:
			{
				idx0++;
				// idx0 goes from 1 to 2 here, so the root resets and reports Success, and the next
				// Tick starts again at node 1.
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				
				return Tick0(sender);
			}
			case BehaveResult.Failure:
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		// Any cursor beyond the children resets the root and counts as success.
		default:
		{
			Reset0(sender);
			return BehaveResult.Success;
		}
		}
	}
	/// <summary>
	/// Sets the root cursor to 0 and resets both children. Reset1 and Reset35 return at once if
	/// their own rst flag is clear.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		
		idx0 = 0;
		
		Reset1(sender);
		Reset35(sender);
		// Cleared after the children, so a second Reset0 before the next tick does nothing.
		rst0 = false;
	}

	/// <summary>
	/// Decorator node: asks WhileAlive through sender.TickAgent, then ticks child 2 according to
	/// the answer. Success runs the child once and passes on its finished result. Failure ends the
	/// node with Success. Running ticks the child and restarts it whenever it finishes.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		// init1 is true on the first tick after a reset, so any init forward for WhileAlive runs
		// only then.
		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileAlive), init1, sender, string.Empty, 0f);

		// Recorded after the call, so code running inside TickAgent still sees the previous
		// LastTickedDecorator on sender.
		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhileAlive);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick2(sender))
			{
			case BehaveResult.Success:
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset1(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				// The child is still running, so init1 is lowered and the next call passes init
				// false to the decorator.
				init1 = false;
				return BehaveResult.Running;
			}
			}
		}
		// A failing decorator finishes the node with Success rather than Failure, so the parent
		// sequence moves on instead of aborting. When WhileAlive fails, Tick0 goes on to ref35.
		case BehaveResult.Failure:
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		// While the decorator reports Running, the child keeps being ticked. If the child
		// finishes, only the child is reset, so it starts over on the next tick while this node
		// stays Running.
		default:
		{
			switch(Tick2(sender))
			{
			case BehaveResult.Success:
				Reset2(sender);
				break;
			case BehaveResult.Failure:
				Reset2(sender);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Restores init1, lets the reset forward or agent undo WhileAlive, then resets the child
	/// sequence.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}

		init1 = true;

		// Called with the same string and float parameters as the tick, so a reset forward sees
		// matching values.
		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileAlive), sender, string.Empty, 0f);

		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Two-child sequence: node 3 (player within 25) then node 30 (player not within 25). Only one
	/// child runs per tick. For example, on tick k Tick3 succeeds, idx2 becomes 1 and the node
	/// returns Running; on tick k+1 Tick30 succeeds, idx2 reaches 2, and the node resets and
	/// succeeds.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		switch(idx2)
		{
		case 0:
		{
			switch(Tick3(sender))
			{
			case BehaveResult.Success:
			{
				idx2++;
				if (idx2 >= 2)
				{
					Reset2(sender);
					return BehaveResult.Success;
				}
				
				// Returning Running here, rather than ticking the next child at once, makes each
				// child take at least one tick of its own.
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset2(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		case 1:
		{
			switch(Tick30(sender))
			{
			case BehaveResult.Success:
			{
				idx2++;
				if (idx2 >= 2)
				{
					Reset2(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset2(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		default:
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		}
	}
	/// <summary>
	/// Rewinds to the first child and resets both branches. Each branch reset is skipped if that
	/// branch was not entered.
	/// </summary>
	void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		
		idx2 = 0;
		
		Reset3(sender);
		Reset30(sender);
		rst2 = false;
	}

	/// <summary>
	/// WhilePlayerInRange with parameter 25 guarding sequence 4. It uses the same decorator rules
	/// as Tick1: a failed check counts as success for the parent.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		// The same decorator id is used by Tick7 and Tick32. Only the float parameter tells them
		// apart: 25 here, 6 in Tick7 and 35 in Tick32.
		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), init3, sender, string.Empty, 25f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick4(sender))
			{
			case BehaveResult.Success:
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset3(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init3 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick4(sender))
			{
			case BehaveResult.Success:
				Reset4(sender);
				break;
			case BehaveResult.Failure:
				Reset4(sender);
				break;
			}
			// The child finished and was reset in the switch above; init3 still drops to false
			// because the decorator itself is still running.
			init3 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Reset order is flag, decorator reset with the same 25 parameter, then child, then the rst
	/// flag.
	/// </summary>
	void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}

		init3 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), sender, string.Empty, 25f);

		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Sequence of node 5 (WhileTargetNotInRange, 25) and node 14 (WhileTargetInRange, 25). Each
	/// takes its own tick, and a Failure from either child fails the sequence.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		switch(idx4)
		{
		case 0:
		{
			switch(Tick5(sender))
			{
			case BehaveResult.Success:
			{
				idx4++;
				if (idx4 >= 2)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset4(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		case 1:
		{
			switch(Tick14(sender))
			{
			case BehaveResult.Success:
			{
				idx4++;
				if (idx4 >= 2)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset4(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		default:
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		}
	}
	/// <summary>
	/// Sets the cursor back to 0 and resets nodes 5 and 14.
	/// </summary>
	void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		
		idx4 = 0;
		
		Reset5(sender);
		Reset14(sender);
		rst4 = false;
	}

	/// <summary>
	/// WhileTargetNotInRange with parameter 25 guarding sequence 6. When the check fails the node
	/// succeeds, letting Tick4 move on to node 14.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange), init5, sender, string.Empty, 25f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick6(sender))
			{
			case BehaveResult.Success:
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset5(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init5 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick6(sender))
			{
			case BehaveResult.Success:
				Reset6(sender);
				break;
			case BehaveResult.Failure:
				Reset6(sender);
				break;
			}
			init5 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init5, then the decorator with parameter 25, then sequence 6.
	/// </summary>
	void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}

		init5 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange), sender, string.Empty, 25f);

		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Sequence of node 7 (player within 6) then node 12 (player not within 6), one child per tick.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		switch(idx6)
		{
		case 0:
		{
			switch(Tick7(sender))
			{
			case BehaveResult.Success:
			{
				idx6++;
				if (idx6 >= 2)
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset6(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		case 1:
		{
			switch(Tick12(sender))
			{
			case BehaveResult.Success:
			{
				idx6++;
				if (idx6 >= 2)
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset6(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		default:
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		}
	}
	/// <summary>
	/// Rewinds to node 7 and resets both guarded branches.
	/// </summary>
	void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		
		idx6 = 0;
		
		Reset7(sender);
		Reset12(sender);
		rst6 = false;
	}

	/// <summary>
	/// WhilePlayerInRange with parameter 6 guarding the three-step sequence 8 of Stop,
	/// StartAnimation and FacePlayer.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		// The float argument 6 is passed to TickAgent, and TickAgent publishes it as
		// ActiveFloatParameter during the call.
		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), init7, sender, string.Empty, 6f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick8(sender))
			{
			case BehaveResult.Success:
			{
				Reset7(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset7(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init7 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick8(sender))
			{
			case BehaveResult.Success:
				Reset8(sender);
				break;
			case BehaveResult.Failure:
				Reset8(sender);
				break;
			}
			init7 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init7, the decorator with parameter 6, then sequence 8.
	/// </summary>
	void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}

		init7 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), sender, string.Empty, 6f);

		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Three-child sequence: Stop, StartAnimation "Stand", FacePlayer. Unlike the two-child
	/// sequences, a success re-enters Tick8 at once, so several children can finish in one tick.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		switch(idx8)
		{
		case 0:
		{
			switch(Tick9(sender))
			{
			case BehaveResult.Success:
			{
				idx8++;
				if (idx8 >= 3)
				{
					Reset8(sender);
					return BehaveResult.Success;
				}
				
				// For example, if Stop succeeds at once idx8 goes from 0 to 1 and Tick8 runs again
				// in the same call. If StartAnimation also succeeds, idx8 goes to 2 and FacePlayer
				// runs. A third success makes idx8 3, and the node resets and succeeds. The
				// recursion is never more than three levels deep.
				return Tick8(sender);
			}
			case BehaveResult.Failure:
			{
				Reset8(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				// A Running child ends this call. The cursor stays where it is, so the same child
				// resumes on the next tick.
				return BehaveResult.Running;
			}
			}
		}
		case 1:
		{
			switch(Tick10(sender))
			{
			case BehaveResult.Success:
			{
				idx8++;
				if (idx8 >= 3)
				{
					Reset8(sender);
					return BehaveResult.Success;
				}
				
				return Tick8(sender);
			}
			case BehaveResult.Failure:
			{
				Reset8(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		case 2:
		{
			switch(Tick11(sender))
			{
			case BehaveResult.Success:
			{
				idx8++;
				if (idx8 >= 3)
				{
					Reset8(sender);
					return BehaveResult.Success;
				}
				
				return Tick8(sender);
			}
			case BehaveResult.Failure:
			{
				Reset8(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		default:
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		}
	}
	/// <summary>
	/// Sets the cursor back to 0 and resets all three action leaves. Each leaf skips its reset if
	/// it was not entered.
	/// </summary>
	void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		
		idx8 = 0;
		
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst8 = false;
	}

	/// <summary>
	/// Action leaf for Stop: dispatches through sender.TickAgent and records LastTickedAction.
	/// Success or Failure resets the leaf and passes the result up; Running is passed on unchanged.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.ActionType.Stop), init9, sender, string.Empty, 0f);

		sender.LastTickedAction = ((int)BLBehaviourLibraryPets.ActionType.Stop);

		// init9 is false only after a Running result. A leaf that finishes is reset anyway, so the
		// next run starts with init true again.
		init9 = (result == BehaveResult.Running?false:true);
		
		if (result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init9 and asks for the Stop reset with empty string and 0 as parameters.
	/// </summary>
	void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}

		init9 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.ActionType.Stop), sender, string.Empty, 0f);

		rst9 = false;
	}

	/// <summary>
	/// Action leaf for StartAnimation with string parameter "Stand". It follows the same rules as
	/// Tick9.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);

		// "Stand" goes in as the string parameter. TickAgent publishes it as ActiveStringParameter
		// and resets it to empty afterwards.
		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.ActionType.StartAnimation), init10, sender, "Stand", 0f);

		sender.LastTickedAction = ((int)BLBehaviourLibraryPets.ActionType.StartAnimation);

		init10 = (result == BehaveResult.Running?false:true);
		
		if (result == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	/// <summary>
	/// The reset is sent with the same "Stand" string as the tick.
	/// </summary>
	void Reset10(Tree sender)
	{
		if (!rst10)
		{
			return;
		}

		init10 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.ActionType.StartAnimation), sender, "Stand", 0f);

		rst10 = false;
	}

	/// <summary>
	/// Action leaf for FacePlayer, the last step of sequence 8. Its Success completes the whole
	/// sequence.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.ActionType.FacePlayer), init11, sender, string.Empty, 0f);

		sender.LastTickedAction = ((int)BLBehaviourLibraryPets.ActionType.FacePlayer);

		init11 = (result == BehaveResult.Running?false:true);
		
		if (result == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init11 and resets FacePlayer through its forward or the agent.
	/// </summary>
	void Reset11(Tree sender)
	{
		if (!rst11)
		{
			return;
		}

		init11 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.ActionType.FacePlayer), sender, string.Empty, 0f);

		rst11 = false;
	}

	/// <summary>
	/// WhilePlayerNotInRange with parameter 6, the same value as Tick7's WhilePlayerInRange,
	/// guarding reference node 13.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange), init12, sender, string.Empty, 6f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick13(sender))
			{
			case BehaveResult.Success:
			{
				Reset12(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset12(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init12 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset12(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick13(sender))
			{
			case BehaveResult.Success:
				Reset13(sender);
				break;
			case BehaveResult.Failure:
				Reset13(sender);
				break;
			}
			init12 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init12, the decorator with parameter 6, then ref13.
	/// </summary>
	void Reset12(Tree sender)
	{
		if (!rst12)
		{
			return;
		}

		init12 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange), sender, string.Empty, 6f);

		Reset13(sender);
		rst12 = false;
	}

	/// <summary>
	/// Reference leaf: ticks the nested tree ref13 with sender's current agent and data. Running
	/// keeps ref13's own progress for the next tick; Success or Failure resets ref13 and is passed
	/// up.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);

		// Agent and data are read from sender at call time, so the nested tree works on the same
		// agent as this one.
		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset13(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset13(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Forwards the reset to ref13, reading agent and data from sender at the moment of the reset.
	/// </summary>
	void Reset13(Tree sender)
	{
		if (!rst13)
		{
			return;
		}

		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst13 = false;
	}

	/// <summary>
	/// WhileTargetInRange with parameter 25 guarding sequence 15. Together with Tick5's
	/// WhileTargetNotInRange 25, it forms sequence 4.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange), init14, sender, string.Empty, 25f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick15(sender))
			{
			case BehaveResult.Success:
			{
				Reset14(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset14(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init14 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick15(sender))
			{
			case BehaveResult.Success:
				Reset15(sender);
				break;
			case BehaveResult.Failure:
				Reset15(sender);
				break;
			}
			init14 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init14, the decorator with parameter 25, then sequence 15.
	/// </summary>
	void Reset14(Tree sender)
	{
		if (!rst14)
		{
			return;
		}

		init14 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange), sender, string.Empty, 25f);

		Reset15(sender);
		rst14 = false;
	}

	/// <summary>
	/// Sequence of node 16 (WhileNotCreative branch) then node 26 (loot check followed by ref29),
	/// one child per tick.
	/// </summary>
	BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);

		switch(idx15)
		{
		case 0:
		{
			switch(Tick16(sender))
			{
			case BehaveResult.Success:
			{
				idx15++;
				if (idx15 >= 2)
				{
					Reset15(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset15(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		case 1:
		{
			switch(Tick26(sender))
			{
			case BehaveResult.Success:
			{
				idx15++;
				if (idx15 >= 2)
				{
					Reset15(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset15(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		default:
		{
			Reset15(sender);
			return BehaveResult.Success;
		}
		}
	}
	/// <summary>
	/// Rewinds to node 16 and resets both children.
	/// </summary>
	void Reset15(Tree sender)
	{
		if (!rst15)
		{
			return;
		}
		
		idx15 = 0;
		
		Reset16(sender);
		Reset26(sender);
		rst15 = false;
	}

	/// <summary>
	/// WhileNotCreative guarding sequence 17, with empty string and 0 as parameters. When the check
	/// fails the node succeeds, and sequence 15 continues with node 26.
	/// </summary>
	BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileNotCreative), init16, sender, string.Empty, 0f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotCreative);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick17(sender))
			{
			case BehaveResult.Success:
			{
				Reset16(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset16(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init16 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset16(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick17(sender))
			{
			case BehaveResult.Success:
				Reset17(sender);
				break;
			case BehaveResult.Failure:
				Reset17(sender);
				break;
			}
			init16 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init16, the decorator, then sequence 17.
	/// </summary>
	void Reset16(Tree sender)
	{
		if (!rst16)
		{
			return;
		}

		init16 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileNotCreative), sender, string.Empty, 0f);

		Reset17(sender);
		rst16 = false;
	}

	/// <summary>
	/// Sequence of node 18 (WhileTargetIsLoot, ref19) then node 20 (WhileTargetIsMob, sequence 21).
	/// Because a failed guard counts as success, each branch is skipped rather than failing when
	/// its check fails. For a mob target: tick 1 fails the loot check, so node 18 succeeds and
	/// idx17 becomes 1; tick 2 enters node 20.
	/// </summary>
	BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);

		switch(idx17)
		{
		case 0:
		{
			switch(Tick18(sender))
			{
			case BehaveResult.Success:
			{
				idx17++;
				if (idx17 >= 2)
				{
					Reset17(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset17(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		case 1:
		{
			switch(Tick20(sender))
			{
			case BehaveResult.Success:
			{
				idx17++;
				if (idx17 >= 2)
				{
					Reset17(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset17(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		default:
		{
			Reset17(sender);
			return BehaveResult.Success;
		}
		}
	}
	/// <summary>
	/// Sets the cursor back to node 18 and resets both guarded branches.
	/// </summary>
	void Reset17(Tree sender)
	{
		if (!rst17)
		{
			return;
		}
		
		idx17 = 0;
		
		Reset18(sender);
		Reset20(sender);
		rst17 = false;
	}

	/// <summary>
	/// WhileTargetIsLoot guarding ref19. The same decorator id guards ref28 in Tick27, with its own
	/// init27 flag and separate nested tree.
	/// </summary>
	BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot), init18, sender, string.Empty, 0f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick19(sender))
			{
			case BehaveResult.Success:
			{
				Reset18(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset18(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init18 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset18(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick19(sender))
			{
			case BehaveResult.Success:
				Reset19(sender);
				break;
			case BehaveResult.Failure:
				Reset19(sender);
				break;
			}
			init18 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init18, the loot decorator, then ref19.
	/// </summary>
	void Reset18(Tree sender)
	{
		if (!rst18)
		{
			return;
		}

		init18 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot), sender, string.Empty, 0f);

		Reset19(sender);
		rst18 = false;
	}

	/// <summary>
	/// Reference leaf that ticks ref19 with sender's agent and data, and resets it once it returns
	/// Success or Failure.
	/// </summary>
	BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);

		BehaveResult result = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset19(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset19(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets ref19 only if it was entered since its last reset.
	/// </summary>
	void Reset19(Tree sender)
	{
		if (!rst19)
		{
			return;
		}

		ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst19 = false;
	}

	/// <summary>
	/// WhileTargetIsMob guarding sequence 21.
	/// </summary>
	BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob), init20, sender, string.Empty, 0f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick21(sender))
			{
			case BehaveResult.Success:
			{
				Reset20(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset20(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init20 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset20(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick21(sender))
			{
			case BehaveResult.Success:
				Reset21(sender);
				break;
			case BehaveResult.Failure:
				Reset21(sender);
				break;
			}
			init20 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init20, the mob decorator, then sequence 21.
	/// </summary>
	void Reset20(Tree sender)
	{
		if (!rst20)
		{
			return;
		}

		init20 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob), sender, string.Empty, 0f);

		Reset21(sender);
		rst20 = false;
	}

	/// <summary>
	/// Sequence of node 22 (WhileHealth 0.2, ref23) then node 24 (WhileNotHealth 0.2, ref25). Both
	/// run across successive ticks; a failed health check turns into success, so each branch whose
	/// guard fails is stepped over.
	/// </summary>
	BehaveResult Tick21(Tree sender)
	{
		rst21 = true;
		SetActiveComponent(21);

		switch(idx21)
		{
		case 0:
		{
			switch(Tick22(sender))
			{
			case BehaveResult.Success:
			{
				idx21++;
				if (idx21 >= 2)
				{
					Reset21(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset21(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		case 1:
		{
			switch(Tick24(sender))
			{
			case BehaveResult.Success:
			{
				idx21++;
				if (idx21 >= 2)
				{
					Reset21(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset21(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		default:
		{
			Reset21(sender);
			return BehaveResult.Success;
		}
		}
	}
	/// <summary>
	/// Sets the cursor back to node 22 and resets both health branches.
	/// </summary>
	void Reset21(Tree sender)
	{
		if (!rst21)
		{
			return;
		}
		
		idx21 = 0;
		
		Reset22(sender);
		Reset24(sender);
		rst21 = false;
	}

	/// <summary>
	/// WhileHealth with parameter 0.2 guarding ref23.
	/// </summary>
	BehaveResult Tick22(Tree sender)
	{
		rst22 = true;
		SetActiveComponent(22);

		// 0.2 is passed as the float parameter; how the decorator compares it is decided by its
		// forward or the agent.
		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileHealth), init22, sender, string.Empty, 0.2f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhileHealth);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick23(sender))
			{
			case BehaveResult.Success:
			{
				Reset22(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset22(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init22 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset22(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick23(sender))
			{
			case BehaveResult.Success:
				Reset23(sender);
				break;
			case BehaveResult.Failure:
				Reset23(sender);
				break;
			}
			init22 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init22, the decorator with 0.2, then ref23.
	/// </summary>
	void Reset22(Tree sender)
	{
		if (!rst22)
		{
			return;
		}

		init22 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileHealth), sender, string.Empty, 0.2f);

		Reset23(sender);
		rst22 = false;
	}

	/// <summary>
	/// Reference leaf for ref23, entered only while WhileHealth reports Success or Running.
	/// </summary>
	BehaveResult Tick23(Tree sender)
	{
		rst23 = true;
		SetActiveComponent(23);

		BehaveResult result = ref23.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset23(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset23(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets the nested tree using sender's agent and data at reset time.
	/// </summary>
	void Reset23(Tree sender)
	{
		if (!rst23)
		{
			return;
		}

		ref23.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst23 = false;
	}

	/// <summary>
	/// WhileNotHealth with the same 0.2 parameter guarding ref25.
	/// </summary>
	BehaveResult Tick24(Tree sender)
	{
		rst24 = true;
		SetActiveComponent(24);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileNotHealth), init24, sender, string.Empty, 0.2f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhileNotHealth);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick25(sender))
			{
			case BehaveResult.Success:
			{
				Reset24(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset24(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init24 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset24(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick25(sender))
			{
			case BehaveResult.Success:
				Reset25(sender);
				break;
			case BehaveResult.Failure:
				Reset25(sender);
				break;
			}
			init24 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init24, the decorator with 0.2, then ref25.
	/// </summary>
	void Reset24(Tree sender)
	{
		if (!rst24)
		{
			return;
		}

		init24 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileNotHealth), sender, string.Empty, 0.2f);

		Reset25(sender);
		rst24 = false;
	}

	/// <summary>
	/// Reference leaf for ref25, ticked with sender's agent and data.
	/// </summary>
	BehaveResult Tick25(Tree sender)
	{
		rst25 = true;
		SetActiveComponent(25);

		BehaveResult result = ref25.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset25(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset25(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Forwards the reset to ref25 if it was entered.
	/// </summary>
	void Reset25(Tree sender)
	{
		if (!rst25)
		{
			return;
		}

		ref25.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst25 = false;
	}

	/// <summary>
	/// Sequence of node 27 (WhileTargetIsLoot, ref28) then node 29 (ref29 with no guard). If the
	/// loot check fails, node 27 succeeds and ref29 still runs on the next tick.
	/// </summary>
	BehaveResult Tick26(Tree sender)
	{
		rst26 = true;
		SetActiveComponent(26);

		switch(idx26)
		{
		case 0:
		{
			switch(Tick27(sender))
			{
			case BehaveResult.Success:
			{
				idx26++;
				if (idx26 >= 2)
				{
					Reset26(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset26(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		case 1:
		{
			switch(Tick29(sender))
			{
			case BehaveResult.Success:
			{
				idx26++;
				if (idx26 >= 2)
				{
					Reset26(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset26(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		default:
		{
			Reset26(sender);
			return BehaveResult.Success;
		}
		}
	}
	/// <summary>
	/// Rewinds to node 27 and resets node 27 and ref29.
	/// </summary>
	void Reset26(Tree sender)
	{
		if (!rst26)
		{
			return;
		}
		
		idx26 = 0;
		
		Reset27(sender);
		Reset29(sender);
		rst26 = false;
	}

	/// <summary>
	/// Second WhileTargetIsLoot check, with its own init27 flag, guarding ref28.
	/// </summary>
	BehaveResult Tick27(Tree sender)
	{
		rst27 = true;
		SetActiveComponent(27);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot), init27, sender, string.Empty, 0f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick28(sender))
			{
			case BehaveResult.Success:
			{
				Reset27(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset27(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init27 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset27(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick28(sender))
			{
			case BehaveResult.Success:
				Reset28(sender);
				break;
			case BehaveResult.Failure:
				Reset28(sender);
				break;
			}
			init27 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init27, the loot decorator, then ref28.
	/// </summary>
	void Reset27(Tree sender)
	{
		if (!rst27)
		{
			return;
		}

		init27 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot), sender, string.Empty, 0f);

		Reset28(sender);
		rst27 = false;
	}

	/// <summary>
	/// Reference leaf for ref28, the second instance of the same tree type as ref19.
	/// </summary>
	BehaveResult Tick28(Tree sender)
	{
		rst28 = true;
		SetActiveComponent(28);

		BehaveResult result = ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset28(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset28(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets ref28 independently of ref19.
	/// </summary>
	void Reset28(Tree sender)
	{
		if (!rst28)
		{
			return;
		}

		ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst28 = false;
	}

	/// <summary>
	/// Reference leaf for ref29, an instance of the same type as ref13 but with separate state. It
	/// is the unguarded second step of sequence 26.
	/// </summary>
	BehaveResult Tick29(Tree sender)
	{
		rst29 = true;
		SetActiveComponent(29);

		BehaveResult result = ref29.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset29(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset29(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Forwards the reset to ref29 if it was entered.
	/// </summary>
	void Reset29(Tree sender)
	{
		if (!rst29)
		{
			return;
		}

		ref29.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst29 = false;
	}

	/// <summary>
	/// WhilePlayerNotInRange with parameter 25 guarding sequence 31, the second half of sequence 2
	/// after the within-25 branch.
	/// </summary>
	BehaveResult Tick30(Tree sender)
	{
		rst30 = true;
		SetActiveComponent(30);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange), init30, sender, string.Empty, 25f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick31(sender))
			{
			case BehaveResult.Success:
			{
				Reset30(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset30(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init30 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset30(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick31(sender))
			{
			case BehaveResult.Success:
				Reset31(sender);
				break;
			case BehaveResult.Failure:
				Reset31(sender);
				break;
			}
			init30 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init30, the decorator with parameter 25, then sequence 31.
	/// </summary>
	void Reset30(Tree sender)
	{
		if (!rst30)
		{
			return;
		}

		init30 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange), sender, string.Empty, 25f);

		Reset31(sender);
		rst30 = false;
	}

	/// <summary>
	/// Sequence of node 32 (player within 35, ref33) then node 34 (ref34 with no guard), one child
	/// per tick.
	/// </summary>
	BehaveResult Tick31(Tree sender)
	{
		rst31 = true;
		SetActiveComponent(31);

		switch(idx31)
		{
		case 0:
		{
			switch(Tick32(sender))
			{
			case BehaveResult.Success:
			{
				idx31++;
				if (idx31 >= 2)
				{
					Reset31(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset31(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		case 1:
		{
			switch(Tick34(sender))
			{
			case BehaveResult.Success:
			{
				idx31++;
				if (idx31 >= 2)
				{
					Reset31(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset31(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
			}
		}
		default:
		{
			Reset31(sender);
			return BehaveResult.Success;
		}
		}
	}
	/// <summary>
	/// Rewinds to node 32 and resets node 32 and ref34.
	/// </summary>
	void Reset31(Tree sender)
	{
		if (!rst31)
		{
			return;
		}
		
		idx31 = 0;
		
		Reset32(sender);
		Reset34(sender);
		rst31 = false;
	}

	/// <summary>
	/// WhilePlayerInRange with parameter 35 guarding ref33. Reached only inside the not-within-25
	/// branch.
	/// </summary>
	BehaveResult Tick32(Tree sender)
	{
		rst32 = true;
		SetActiveComponent(32);

		BehaveResult result = sender.TickAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), init32, sender, string.Empty, 35f);

		sender.LastTickedDecorator = ((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange);

		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick33(sender))
			{
			case BehaveResult.Success:
			{
				Reset32(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset32(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				init32 = false;
				return BehaveResult.Running;
			}
			}
		}
		case BehaveResult.Failure:
		{
			Reset32(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick33(sender))
			{
			case BehaveResult.Success:
				Reset33(sender);
				break;
			case BehaveResult.Failure:
				Reset33(sender);
				break;
			}
			init32 = false;
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Resets init32, the decorator with parameter 35, then ref33.
	/// </summary>
	void Reset32(Tree sender)
	{
		if (!rst32)
		{
			return;
		}

		init32 = true;

		sender.ResetAgent(((int)BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), sender, string.Empty, 35f);

		Reset33(sender);
		rst32 = false;
	}

	/// <summary>
	/// Reference leaf for ref33, ticked with sender's agent and data.
	/// </summary>
	BehaveResult Tick33(Tree sender)
	{
		rst33 = true;
		SetActiveComponent(33);

		BehaveResult result = ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset33(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset33(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Forwards the reset to ref33 if it was entered.
	/// </summary>
	void Reset33(Tree sender)
	{
		if (!rst33)
		{
			return;
		}

		ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst33 = false;
	}

	/// <summary>
	/// Reference leaf for ref34, the unguarded second step of sequence 31.
	/// </summary>
	BehaveResult Tick34(Tree sender)
	{
		rst34 = true;
		SetActiveComponent(34);

		BehaveResult result = ref34.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset34(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset34(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Forwards the reset to ref34 if it was entered.
	/// </summary>
	void Reset34(Tree sender)
	{
		if (!rst34)
		{
			return;
		}

		ref34.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst34 = false;
	}

	/// <summary>
	/// Reference leaf for ref35, the second step of the root sequence. It is ticked after the
	/// WhileAlive branch has finished with Success, including when WhileAlive fails.
	/// </summary>
	BehaveResult Tick35(Tree sender)
	{
		rst35 = true;
		SetActiveComponent(35);

		BehaveResult result = ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset35(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset35(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Forwards the reset to ref35. Reset0 calls this on every root reset, and it does nothing
	/// unless ref35 was entered since its last reset.
	/// </summary>
	void Reset35(Tree sender)
	{
		if (!rst35)
		{
			return;
		}

		ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst35 = false;
	}
}

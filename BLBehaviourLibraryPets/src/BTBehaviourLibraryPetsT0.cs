/*
 * Runs a fixed behaviour tree for one agent, advancing one step per Tick call. Every action and
 * decorator step goes through the sender tree's TickAgent and ResetAgent, which call a delegate
 * registered for that id or fall back to the agent's own Tick and Reset. Tick stores the agent,
 * data and time, walks the nested TickN methods from Tick0, then clears them again; the idx, init
 * and rst fields keep each node's progress so the next call resumes where the last one stopped.
 * Sequence nodes step through their children, decorator nodes guard one child, and reference nodes
 * hand the step to an owned sub-tree instance. Delegates are bound by SetInitForward,
 * SetTickForward, SetResetForward or ReflectForwards and cleared by ResetForwards, and a Reset
 * asked for during a tick is held back until that tick ends.
 */
using System;
using Behave.Runtime;

/////////////////////////////////////////////////////////////////////////////////
//
// Name: 		"ALIENDOG/AlienDogBehaviour"
//
/////////////////////////////////////////////////////////////////////////////////

public class BTBehaviourLibraryPetsT0 : Tree
{
	//
	// Fields
	//
	private float activeFloatParameter;
	/// <summary>
	/// Holds the agent and data passed to Tick or Reset only while that call runs; both are set
	/// back to null before it returns, so ActiveAgent and ActiveData read null between calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Time read from Resources.Time at the start of the latest Tick; Reset leaves it unchanged.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds the id
	/// from whichever was written last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only inside Tick; Reset checks it and defers itself by setting resetRequest instead of
	/// running.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument of the latest TickAgent call, exposed as TickInit; nothing in this
	/// class clears it afterwards.
	/// </summary>
	private bool init;

	// Default forward
	private TickForward AIFStop;
	/// <summary>
	/// Each behaviour id owns three delegate fields, filled by SetInitForward, SetTickForward and
	/// SetResetForward respectively. A null field makes TickAgent or ResetAgent skip that delegate
	/// and use the agent itself instead.
	/// </summary>
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	/// <summary>
	/// A separate triple for id 24, distinct from the id 25 fields above; the two names differ only
	/// in letter case, and ReflectForwards pairs them with stopAction and StopAction respectively.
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
	/// Decorator triples use the same layout as the action triples, under the ids handled by the
	/// decorator cases of every dispatch switch.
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

	// References
	private BTBehaviourLibraryPetsT9 ref13 = new BTBehaviourLibraryPetsT9();
	/// <summary>
	/// Each reference node owns its own sub-tree instance, so ref19 and ref28, and likewise ref13
	/// and ref29, share a type but keep separate running state. SetActiveComponent exposes the
	/// current one through ActiveReferenceTree.
	/// </summary>
	private BTBehaviourLibraryPetsT1 ref19 = new BTBehaviourLibraryPetsT1();
	private BTBehaviourLibraryPetsT3 ref23 = new BTBehaviourLibraryPetsT3();
	private BTBehaviourLibraryPetsT5 ref25 = new BTBehaviourLibraryPetsT5();
	private BTBehaviourLibraryPetsT1 ref28 = new BTBehaviourLibraryPetsT1();
	private BTBehaviourLibraryPetsT9 ref29 = new BTBehaviourLibraryPetsT9();
	private BTBehaviourLibraryPetsT6 ref33 = new BTBehaviourLibraryPetsT6();
	private BTBehaviourLibraryPetsT8 ref34 = new BTBehaviourLibraryPetsT8();
	private BTBehaviourLibraryPetsT4 ref35 = new BTBehaviourLibraryPetsT4();

	//
	// Constructors
	//
	internal BTBehaviourLibraryPetsT0(IAgent agent, bool reflectAgent)
	{
		// Init fields
		activeComponent = -1;
		// These assignments repeat the field initializers declared further down and leave the tree
		// idle: no node entered, no behaviour id active, and every init flag true so the first
		// TickAgent call for each node passes init as true.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		init5 = true;
		init7 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		init12 = true;
		init14 = true;
		init16 = true;
		init18 = true;
		init20 = true;
		init22 = true;
		init24 = true;
		init27 = true;
		init30 = true;
		init32 = true;

		// Core Init
		Core.Init();

		// Tree setup
		Init(agent);
		// ReflectForwards runs only when reflectAgent is true, and only after Init(agent); the
		// one-argument constructor below always passes true.
		if(reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Binds forwards from the agent itself by passing true for reflectAgent.
	/// </summary>
	internal BTBehaviourLibraryPetsT0(IAgent agent): this(agent, true) {}

	/// <summary>
	/// activeComponent is the index of the node most recently entered, set by SetActiveComponent at
	/// the top of every TickN, and -1 before the first tick. activeID holds a behaviour id only for
	/// the length of a TickAgent or ResetAgent call.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// One flag per action or decorator node, passed as the init argument of TickAgent. True means
	/// the node starts fresh on its next tick, so TickAgent runs the init forward for its id.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init7 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init14 = true;
	private bool init16 = true;
	private bool init18 = true;
	private bool init20 = true;
	private bool init22 = true;
	private bool init24 = true;
	private bool init27 = true;
	private bool init30 = true;
	private bool init32 = true;

    /// <summary>
    /// Builds the tree without an agent: it runs Core.Init but neither Init(agent) nor
    /// ReflectForwards, so the fields keep their declared start values.
    /// </summary>
    internal BTBehaviourLibraryPetsT0()
    {
        Core.Init();
    }

	//
	// Implementation
	//
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// Stored as the library context enum and cast to and from int; Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	/// <summary>
	/// Fixed value reported to the runtime; no code in this class reads it.
	/// </summary>
	public override float Frequency { get { return 3.00000f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Either setter stores the id cast to the library enum and copies the same int into
	/// lastTicked, so LastTicked follows whichever setter was used most recently. Every action and
	/// decorator node writes the matching one right after its TickAgent call.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "ALIENDOG/AlienDogBehaviour"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Reports the init flag of the latest TickAgent dispatch, so a forward can tell whether it was
	/// called on a fresh start.
	/// </summary>
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 950 ; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Plugged always reads true and ignores any value written to it.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records the node index being entered. For the reference nodes 13, 19, 23, 25, 28, 29, 33, 34
	/// and 35 it also points ActiveReferenceTree at that node's sub-tree; every other index sets it
	/// to null. The property therefore shows a sub-tree only while a reference node is the latest
	/// node entered.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		case 13:
			activeReferenceTree = ref13;
			break;
		case 19:
			activeReferenceTree = ref19;
			break;
		case 23:
			activeReferenceTree = ref23;
			break;
		case 25:
			activeReferenceTree = ref25;
			break;
		case 28:
			activeReferenceTree = ref28;
			break;
		case 29:
			activeReferenceTree = ref29;
			break;
		case 33:
			activeReferenceTree = ref33;
			break;
		case 34:
			activeReferenceTree = ref34;
			break;
		case 35:
			activeReferenceTree = ref35;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Entry point for one step of the whole tree. It sets the per-call state, runs the root
	/// through Tick0, and clears the agent and data again before returning the root's result. A
	/// Running result means the next call continues from the stored idx positions.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Sampled once per Tick, before any node runs, so every node in one step sees the same
		// LastTickTime.
		lastTickTime = Resources.Time;

		// Tick the tree
		BehaveResult result = Tick0(sender);

		// Clearing tickActive before checking resetRequest lets the deferred Reset below get past
		// its own tickActive guard.
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A Reset requested while Tick0 was running is carried out here, after the result is
		// known. The value returned is still the one computed before the reset.
		if(resetRequest) Reset(agent, sender, data);
		return result;
	}

	/// <summary>
	/// Returns the whole tree to its start state by running Reset0 with the given agent and data.
	/// It then clears the agent, the data, and the last ticked action, decorator and context.
	/// Called during a tick, it only sets resetRequest and returns, and Tick performs the reset
	/// once the step ends.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;

		// Set for the length of the reset so ActiveAgent and ActiveData are available while Reset0
		// and its child resets run, then cleared again below.
		activeAgent = agent;
		activeData = data;

		Reset0(sender);

		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator step by id. When init is true and an init forward is
	/// bound, a Failure from it ends the step with Failure. Otherwise the bound tick forward gives
	/// the result, or the agent's own Tick when none is bound. An init forward returning anything
	/// but Failure does not end the step: the tick forward or the agent's Tick still runs in the
	/// same call. Unknown ids are logged and fail.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		// The id and parameters are visible through ActiveID, ActiveStringParameter and
		// ActiveFloatParameter while the forward or agent runs, and are set back to -1, empty and
		// 0 afterwards.
		activeID = id;
		this.init = init;

		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		// Example: Tick9 calls this with id 25 and init9 true. If AIFStop is bound and returns
		// Failure, Tick9 gets Failure and ATFStop does not run; otherwise ATFStop, or
		// sender.ActiveAgent.Tick when it is null, decides the result.
		case 25: if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 23: if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 29: if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 24: if(init && AIFstop != null && AIFstop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFstop != null) result = ATFstop(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 30: if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 22: if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 10: if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 21: if(init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFSeekPlayer != null) result = ATFSeekPlayer(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 6: if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFDieEffect != null) result = ATFDieEffect(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 27: if(init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFTeleportToPlayer != null) result = ATFTeleportToPlayer(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 19: if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFNotifyDeath != null) result = ATFNotifyDeath(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 20: if(init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFPetLoseExperience != null) result = ATFPetLoseExperience(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 5: if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFDestroy != null) result = ATFDestroy(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 1: if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 11: if(init && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFFacePlayer != null) result = ATFFacePlayer(sender); else result = sender.ActiveAgent.Tick(sender); break;
		// Decorator ids use the same init-then-tick pattern. The decorator nodes read the result
		// as follows: Success enters the child, Failure skips it, and anything else keeps
		// repeating the child.
		case 32: if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 38: if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFIfRandom != null) result = DTFIfRandom(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 46: if(init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFWhilePlayerInRange != null) result = DTFWhilePlayerInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 51: if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 47: if(init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFWhilePlayerNotInRange != null) result = DTFWhilePlayerNotInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 48: if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 44: if(init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFWhileNotCreative != null) result = DTFWhileNotCreative(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 49: if(init && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFWhileTargetIsLoot != null) result = DTFWhileTargetIsLoot(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 50: if(init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFWhileTargetIsMob != null) result = DTFWhileTargetIsMob(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 43: if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFWhileHealth != null) result = DTFWhileHealth(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 45: if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 40: if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFWhileAlive != null) result = DTFWhileAlive(sender); else result = sender.ActiveAgent.Tick(sender); break;
		// An id with no case here is logged through Resources and reported as Failure. Action
		// nodes pass that Failure up; decorator nodes treat it as a skipped guard and report
		// Success.
		default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// Cleared on every path, including the error path, so these properties hold values only
		// during a dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;

		return result;
	}

	/// <summary>
	/// Resets one action or decorator by id. A bound reset forward is called and the method returns
	/// early; otherwise the agent's own Reset runs. Ids with no case and ids whose reset forward is
	/// null both reach the agent fallback.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		// Example: Reset9 passes id 25; with ARFStop bound, the agent's own Reset is not called
		// for that node.
		case 25: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
		case 23: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
		case 29: if(ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
		case 24: if(ARFstop != null) { ARFstop(sender); activeID = -1; return; } break;
		case 30: if(ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
		case 22: if(ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
		case 10: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
		case 21: if(ARFSeekPlayer != null) { ARFSeekPlayer(sender); activeID = -1; return; } break;
		case 6: if(ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
		case 27: if(ARFTeleportToPlayer != null) { ARFTeleportToPlayer(sender); activeID = -1; return; } break;
		case 19: if(ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
		case 20: if(ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; } break;
		case 5: if(ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
		case 1: if(ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
		case 11: if(ARFFacePlayer != null) { ARFFacePlayer(sender); activeID = -1; return; } break;
		case 32: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
		case 38: if(DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } break;
		case 46: if(DRFWhilePlayerInRange != null) { DRFWhilePlayerInRange(sender); activeID = -1; return; } break;
		case 51: if(DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
		case 47: if(DRFWhilePlayerNotInRange != null) { DRFWhilePlayerNotInRange(sender); activeID = -1; return; } break;
		case 48: if(DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
		case 44: if(DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; } break;
		case 49: if(DRFWhileTargetIsLoot != null) { DRFWhileTargetIsLoot(sender); activeID = -1; return; } break;
		case 50: if(DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return; } break;
		case 43: if(DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; } break;
		case 45: if(DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; } break;
		case 40: if(DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } break;
		}

		// Reached when no reset forward handled the id; the agent's Reset receives the sender,
		// whose ActiveID and parameters were set above.
		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;
	}

	/// <summary>
	/// Stores an init delegate for one id used by TickAgent and returns true. For an id outside the
	/// tree's action and decorator set it stores nothing and returns false. Passing null empties
	/// the slot, so TickAgent skips the init step for that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 25: AIFStop = init; break;
		case 23: AIFStartAnimation = init; break;
		case 29: AIFWait = init; break;
		case 24: AIFstop = init; break;
		case 30: AIFWalkRandomDir = init; break;
		case 22: AIFSeekTarget = init; break;
		case 10: AIFEvadeTarget = init; break;
		case 21: AIFSeekPlayer = init; break;
		case 6: AIFDieEffect = init; break;
		case 27: AIFTeleportToPlayer = init; break;
		case 19: AIFNotifyDeath = init; break;
		case 20: AIFPetLoseExperience = init; break;
		case 5: AIFDestroy = init; break;
		case 1: AIFAttack = init; break;
		case 11: AIFFacePlayer = init; break;
		case 32: DIFDuration = init; break;
		case 38: DIFIfRandom = init; break;
		case 46: DIFWhilePlayerInRange = init; break;
		case 51: DIFWhileTargetNotInRange = init; break;
		case 47: DIFWhilePlayerNotInRange = init; break;
		case 48: DIFWhileTargetInRange = init; break;
		case 44: DIFWhileNotCreative = init; break;
		case 49: DIFWhileTargetIsLoot = init; break;
		case 50: DIFWhileTargetIsMob = init; break;
		case 43: DIFWhileHealth = init; break;
		case 45: DIFWhileNotHealth = init; break;
		case 40: DIFWhileAlive = init; break;
		// For an unknown id the false return is the only signal; no field changes.
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id table as SetInitForward. The stored delegate replaces the agent's Tick in
	/// TickAgent, so storing null brings back the agent fallback.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 25: ATFStop = tick; break;
		case 23: ATFStartAnimation = tick; break;
		case 29: ATFWait = tick; break;
		case 24: ATFstop = tick; break;
		case 30: ATFWalkRandomDir = tick; break;
		case 22: ATFSeekTarget = tick; break;
		case 10: ATFEvadeTarget = tick; break;
		case 21: ATFSeekPlayer = tick; break;
		case 6: ATFDieEffect = tick; break;
		case 27: ATFTeleportToPlayer = tick; break;
		case 19: ATFNotifyDeath = tick; break;
		case 20: ATFPetLoseExperience = tick; break;
		case 5: ATFDestroy = tick; break;
		case 1: ATFAttack = tick; break;
		case 11: ATFFacePlayer = tick; break;
		case 32: DTFDuration = tick; break;
		case 38: DTFIfRandom = tick; break;
		case 46: DTFWhilePlayerInRange = tick; break;
		case 51: DTFWhileTargetNotInRange = tick; break;
		case 47: DTFWhilePlayerNotInRange = tick; break;
		case 48: DTFWhileTargetInRange = tick; break;
		case 44: DTFWhileNotCreative = tick; break;
		case 49: DTFWhileTargetIsLoot = tick; break;
		case 50: DTFWhileTargetIsMob = tick; break;
		case 43: DTFWhileHealth = tick; break;
		case 45: DTFWhileNotHealth = tick; break;
		case 40: DTFWhileAlive = tick; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id table again. A non-null delegate here makes ResetAgent skip the agent's own
	/// Reset for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 25: ARFStop = reset; break;
		case 23: ARFStartAnimation = reset; break;
		case 29: ARFWait = reset; break;
		case 24: ARFstop = reset; break;
		case 30: ARFWalkRandomDir = reset; break;
		case 22: ARFSeekTarget = reset; break;
		case 10: ARFEvadeTarget = reset; break;
		case 21: ARFSeekPlayer = reset; break;
		case 6: ARFDieEffect = reset; break;
		case 27: ARFTeleportToPlayer = reset; break;
		case 19: ARFNotifyDeath = reset; break;
		case 20: ARFPetLoseExperience = reset; break;
		case 5: ARFDestroy = reset; break;
		case 1: ARFAttack = reset; break;
		case 11: ARFFacePlayer = reset; break;
		case 32: DRFDuration = reset; break;
		case 38: DRFIfRandom = reset; break;
		case 46: DRFWhilePlayerInRange = reset; break;
		case 51: DRFWhileTargetNotInRange = reset; break;
		case 47: DRFWhilePlayerNotInRange = reset; break;
		case 48: DRFWhileTargetInRange = reset; break;
		case 44: DRFWhileNotCreative = reset; break;
		case 49: DRFWhileTargetIsLoot = reset; break;
		case 50: DRFWhileTargetIsMob = reset; break;
		case 43: DRFWhileHealth = reset; break;
		case 45: DRFWhileNotHealth = reset; break;
		case 40: DRFWhileAlive = reset; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Passes each behaviour id with a method name to the base ReflectForwards overload; the ids
	/// are the same ones handled by the Set...Forward switches. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			// Ids 25 and 24 are paired with names that differ only in case, so each id keeps its
			// own spelling.
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 29, "WaitAction");
			base.ReflectForwards(target, 24, "stopAction");
			base.ReflectForwards(target, 30, "WalkRandomDirAction");
			base.ReflectForwards(target, 22, "SeekTargetAction");
			base.ReflectForwards(target, 10, "EvadeTargetAction");
			base.ReflectForwards(target, 21, "SeekPlayerAction");
			base.ReflectForwards(target, 6, "DieEffectAction");
			base.ReflectForwards(target, 27, "TeleportToPlayerAction");
			base.ReflectForwards(target, 19, "NotifyDeathAction");
			base.ReflectForwards(target, 20, "PetLoseExperienceAction");
			base.ReflectForwards(target, 5, "DestroyAction");
			base.ReflectForwards(target, 1, "AttackAction");
			base.ReflectForwards(target, 11, "FacePlayerAction");
			// Decorator ids are paired with names ending in Decorator, and the action ids above
			// with names ending in Action.
			base.ReflectForwards(target, 32, "DurationDecorator");
			base.ReflectForwards(target, 38, "IfRandomDecorator");
			base.ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
			base.ReflectForwards(target, 51, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
			base.ReflectForwards(target, 48, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, 44, "WhileNotCreativeDecorator");
			base.ReflectForwards(target, 49, "WhileTargetIsLootDecorator");
			base.ReflectForwards(target, 50, "WhileTargetIsMobDecorator");
			base.ReflectForwards(target, 43, "WhileHealthDecorator");
			base.ReflectForwards(target, 45, "WhileNotHealthDecorator");
			base.ReflectForwards(target, 40, "WhileAliveDecorator");
		}
	}

	public override void ResetForwards(object target)
	{
		// Every init, tick and reset forward field, for actions and decorators alike, is passed by
		// reference together with target to Resources.ClearDelegate.
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFstop, target);
		Resources.ClearDelegate(ref ATFstop, target);
		Resources.ClearDelegate(ref ARFstop, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFSeekPlayer, target);
		Resources.ClearDelegate(ref ATFSeekPlayer, target);
		Resources.ClearDelegate(ref ARFSeekPlayer, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFTeleportToPlayer, target);
		Resources.ClearDelegate(ref ATFTeleportToPlayer, target);
		Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFPetLoseExperience, target);
		Resources.ClearDelegate(ref ATFPetLoseExperience, target);
		Resources.ClearDelegate(ref ARFPetLoseExperience, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFFacePlayer, target);
		Resources.ClearDelegate(ref ATFFacePlayer, target);
		Resources.ClearDelegate(ref ARFFacePlayer, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate(ref DIFWhileTargetIsLoot, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsLoot, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsLoot, target);
		Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate(ref DIFWhileAlive, target);
		Resources.ClearDelegate(ref DTFWhileAlive, target);
		Resources.ClearDelegate(ref DRFWhileAlive, target);
	}

	/// <summary>
	/// Each idx field belongs to one sequence node (0, 2, 4, 6, 8, 15, 17, 21, 26 and 31) and holds
	/// the index of the child to run next; its reset sets it back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rst field is set when its node is ticked and cleared when the node is reset, so a
	/// ResetN call does nothing for a node that has not run since its last reset.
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
	/// Root sequence: first the guarded main branch under node 1, then the reference sub-tree at
	/// node 35. Each call ticks only the current child. Example: Tick1 succeeds, idx0 becomes 1 and
	/// the call returns Running; on the next call Tick35 succeeds, idx0 reaches 2, Reset0 runs and
	/// the root returns Success.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		// idx0 is only ever 0 or 1 here, because reaching 2 resets it at once; the default branch
		// still resets and reports Success.
		switch(idx0)
		{
		 case 0: result = Tick1(sender); break;
		 case 1: result = Tick35(sender); break;
		 default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 // Reset0 on completion sets idx0 back to 0, so the next Tick starts the sequence over.
		 case BehaveResult.Success: idx0++; if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else break;
		 // Any child Failure aborts the whole sequence and resets both children, including one
		 // that was mid-run.
		 case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}

		// Reached for a Running child, and also after a Success that is not from the last child.
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the sequence index and both children. The rst0 guard makes repeated calls, such as
	/// the one Tick runs for a deferred reset, do nothing until Tick0 runs again.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset35(sender);

		rst0 = false;
	}

	/// <summary>
	/// Decorator node with id 40 guarding the rest of the tree at node 2. Success ticks the child
	/// once and passes a finished child's result up. Failure resets the node and reports Success,
	/// so the parent moves on. Any other result keeps ticking the child, restarts it whenever it
	/// finishes, and returns Running.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		// init1 is true on the first tick after a reset, so the decorator's init forward runs; it
		// becomes false once the node returns Running.
		BehaveResult result = sender.TickAgent(40, init1, sender, "", 0.00000f);
		// Written before the child runs, so any action the child ticks in the same step overwrites
		// LastTicked afterwards.
		sender.LastTickedDecorator = 40;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick2(sender))
			{
			 case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			}
			// The child is still running, so the decorator stays entered and its init forward will
			// not run again on the next tick.
			init1 = false;
			return BehaveResult.Running;
		 // A failed guard counts as Success for the parent; in the root sequence this lets node 35
		 // run on the next tick.
		 case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		}

		// Reached when the decorator returns neither Success nor Failure. The child runs each tick
		// and is reset when it finishes so it starts over, while this node stays Running.
		switch(Tick2(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset2(sender);
			break;
		}
		init1 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the decorator through ResetAgent with the same parameters it was ticked with, then
	/// the child. init1 goes back to true so the next tick starts the decorator afresh.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(40, sender, "", 0.00000f);
		Reset2(sender);

		rst1 = false;
	}

	/// <summary>
	/// Sequence of two guarded branches: node 3 (decorator 46 with float parameter 25), then node
	/// 30 (decorator 47 with float parameter 25). Each child starts on a separate Tick call after
	/// the previous one succeeds.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult result;
		switch(idx2)
		{
		 case 0: result = Tick3(sender); break;
		 case 1: result = Tick30(sender); break;
		 default:
			Reset2(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx2++; if(idx2 >= 2) { Reset2(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if(!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset30(sender);

		rst2 = false;
	}

	/// <summary>
	/// Decorator 46 with float parameter 25 guarding sequence node 4, handled in the same three
	/// ways as Tick1. Example: if 46 fails here, Tick3 returns Success, idx2 becomes 1, and the
	/// next Tick enters node 30.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult result = sender.TickAgent(46, init3, sender, "", 25.00000f);
		sender.LastTickedDecorator = 46;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick4(sender))
			{
			 case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
			}
			init3 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;
		}

		switch(Tick4(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset4(sender);
			break;
		}
		init3 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets decorator 46 with parameter 25, matching the tick call, then the sequence under it.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(46, sender, "", 25.00000f);
		Reset4(sender);

		rst3 = false;
	}

	/// <summary>
	/// Sequence under node 3: node 5 (decorator 51) first, then node 14 (decorator 48), both with
	/// float parameter 25.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result;
		switch(idx4)
		{
		 case 0: result = Tick5(sender); break;
		 case 1: result = Tick14(sender); break;
		 default:
			Reset4(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx4++; if(idx4 >= 2) { Reset4(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if(!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset14(sender);

		rst4 = false;
	}

	/// <summary>
	/// Decorator 51 guarding sequence node 6; a Failure here lets node 4 move on to node 14 on the
	/// next tick.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult result = sender.TickAgent(51, init5, sender, "", 25.00000f);
		sender.LastTickedDecorator = 51;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick6(sender))
			{
			 case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
			}
			init5 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Success;
		}

		switch(Tick6(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset6(sender);
			break;
		}
		init5 = false;
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(51, sender, "", 25.00000f);
		Reset6(sender);

		rst5 = false;
	}

	/// <summary>
	/// Sequence of node 7 (decorator 46 with parameter 6) and node 12 (decorator 47 with parameter
	/// 6).
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult result;
		switch(idx6)
		{
		 case 0: result = Tick7(sender); break;
		 case 1: result = Tick12(sender); break;
		 default:
			Reset6(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx6++; if(idx6 >= 2) { Reset6(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if(!rst6) return;
		idx6 = 0;
		Reset7(sender);
		Reset12(sender);

		rst6 = false;
	}

	/// <summary>
	/// Decorator 46 again, here with float parameter 6 instead of 25. It is a separate node with
	/// its own init7 flag, so its init forward runs independently of node 3's.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult result = sender.TickAgent(46, init7, sender, "", 6.00000f);
		sender.LastTickedDecorator = 46;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick8(sender))
			{
			 case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
			}
			init7 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Success;
		}

		switch(Tick8(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset8(sender);
			break;
		}
		init7 = false;
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(46, sender, "", 6.00000f);
		Reset8(sender);

		rst7 = false;
	}

	/// <summary>
	/// Unlike the other sequences, a child Success here calls Tick8 again at once, so consecutive
	/// finished children run in the same step. Example: Stop (id 25) succeeds, idx8 becomes 1 and
	/// Tick10 runs; StartAnimation succeeds, idx8 becomes 2 and id 11 runs. If that returns
	/// Running, Tick8 returns Running and the next Tick resumes at idx8 2.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		BehaveResult result;
		switch(idx8)
		{
		 case 0: result = Tick9(sender); break;
		 case 1: result = Tick10(sender); break;
		 case 2: result = Tick11(sender); break;
		 default:
			Reset8(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 // The recursion depth is bounded by the three children, because idx8 reaching 3 resets
		 // the node and returns.
		 case BehaveResult.Success: idx8++; if(idx8 >= 3) { Reset8(sender); return BehaveResult.Success; } else return Tick8(sender);
		 case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets all three action children; children not yet reached have rst cleared and return at
	/// once.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if(!rst8) return;
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);

		rst8 = false;
	}

	/// <summary>
	/// Action node for id 25, which ReflectForwards pairs with StopAction, ticked with empty
	/// parameters.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);

		BehaveResult result = sender.TickAgent(25, init9, sender, "", 0.00000f);
		sender.LastTickedAction = 25;
		// init9 becomes false only while the action is Running, so a finished action gets init
		// true again and its init forward runs on its next start.
		init9 = result != BehaveResult.Running;

		// Both finished results reset the node, so ResetAgent for id 25 is called even after
		// Success.
		if(result == BehaveResult.Success) {  Reset9(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset9(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset9(Tree sender)
	{
		if(!rst9) return;
		init9 = true;
		sender.ResetAgent(25, sender, "", 0.00000f);

		rst9 = false;
	}

	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);

		// Passes the string parameter "Stand" to id 23; a forward for that id can read it through
		// ActiveStringParameter during the call.
		BehaveResult result = sender.TickAgent(23, init10, sender, "Stand", 0.00000f);
		sender.LastTickedAction = 23;
		init10 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset10(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset10(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset10(Tree sender)
	{
		if(!rst10) return;
		init10 = true;
		// The reset is sent with the same "Stand" parameter that was used when ticking.
		sender.ResetAgent(23, sender, "Stand", 0.00000f);

		rst10 = false;
	}

	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);

		// Id 11 is the last child of the chained sequence, so its Success completes node 8.
		BehaveResult result = sender.TickAgent(11, init11, sender, "", 0.00000f);
		sender.LastTickedAction = 11;
		init11 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset11(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset11(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset11(Tree sender)
	{
		if(!rst11) return;
		init11 = true;
		sender.ResetAgent(11, sender, "", 0.00000f);

		rst11 = false;
	}

	/// <summary>
	/// Decorator 47 with parameter 6 guarding the reference sub-tree at node 13; it is the second
	/// child of node 6.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);

		BehaveResult result = sender.TickAgent(47, init12, sender, "", 6.00000f);
		sender.LastTickedDecorator = 47;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick13(sender))
			{
			 case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
			}
			init12 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Success;
		}

		switch(Tick13(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset13(sender);
			break;
		}
		init12 = false;
		return BehaveResult.Running;
	}

	private void Reset12(Tree sender)
	{
		if(!rst12) return;
		init12 = true;
		sender.ResetAgent(47, sender, "", 6.00000f);
		Reset13(sender);

		rst12 = false;
	}

	/// <summary>
	/// Reference node: ticks the owned ref13 tree with the sender's current agent and data, passing
	/// this sender along. A finished result resets the sub-tree; Running is returned unchanged.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);

		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset13(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset13(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded by rst13, so a sub-tree that has not been ticked since its last reset is not reset
	/// again.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if(!rst13) return;
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst13 = false;
	}

	/// <summary>
	/// Decorator 48 with parameter 25 guarding node 15; it runs after node 5 has finished or been
	/// skipped.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);

		BehaveResult result = sender.TickAgent(48, init14, sender, "", 25.00000f);
		sender.LastTickedDecorator = 48;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick15(sender))
			{
			 case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
			}
			init14 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset14(sender);
			return BehaveResult.Success;
		}

		switch(Tick15(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset15(sender);
			break;
		}
		init14 = false;
		return BehaveResult.Running;
	}

	private void Reset14(Tree sender)
	{
		if(!rst14) return;
		init14 = true;
		sender.ResetAgent(48, sender, "", 25.00000f);
		Reset15(sender);

		rst14 = false;
	}

	/// <summary>
	/// Sequence of node 16 (decorator 44) and node 26, itself a two-child sequence.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);

		BehaveResult result;
		switch(idx15)
		{
		 case 0: result = Tick16(sender); break;
		 case 1: result = Tick26(sender); break;
		 default:
			Reset15(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx15++; if(idx15 >= 2) { Reset15(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset15(Tree sender)
	{
		if(!rst15) return;
		idx15 = 0;
		Reset16(sender);
		Reset26(sender);

		rst15 = false;
	}

	/// <summary>
	/// Decorator 44, ticked with empty parameters, guarding sequence 17.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);

		BehaveResult result = sender.TickAgent(44, init16, sender, "", 0.00000f);
		sender.LastTickedDecorator = 44;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick17(sender))
			{
			 case BehaveResult.Success: Reset16(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset16(sender); return BehaveResult.Failure;
			}
			init16 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset16(sender);
			return BehaveResult.Success;
		}

		switch(Tick17(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset17(sender);
			break;
		}
		init16 = false;
		return BehaveResult.Running;
	}

	private void Reset16(Tree sender)
	{
		if(!rst16) return;
		init16 = true;
		sender.ResetAgent(44, sender, "", 0.00000f);
		Reset17(sender);

		rst16 = false;
	}

	/// <summary>
	/// Sequence of node 18 (decorator 49) and node 20 (decorator 50).
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);

		BehaveResult result;
		switch(idx17)
		{
		 case 0: result = Tick18(sender); break;
		 case 1: result = Tick20(sender); break;
		 default:
			Reset17(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx17++; if(idx17 >= 2) { Reset17(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset17(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset17(Tree sender)
	{
		if(!rst17) return;
		idx17 = 0;
		Reset18(sender);
		Reset20(sender);

		rst17 = false;
	}

	/// <summary>
	/// Decorator 49 guarding reference node 19. On Failure the node reports Success and sequence 17
	/// advances to node 20.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);

		BehaveResult result = sender.TickAgent(49, init18, sender, "", 0.00000f);
		sender.LastTickedDecorator = 49;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick19(sender))
			{
			 case BehaveResult.Success: Reset18(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset18(sender); return BehaveResult.Failure;
			}
			init18 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset18(sender);
			return BehaveResult.Success;
		}

		switch(Tick19(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset19(sender);
			break;
		}
		init18 = false;
		return BehaveResult.Running;
	}

	private void Reset18(Tree sender)
	{
		if(!rst18) return;
		init18 = true;
		sender.ResetAgent(49, sender, "", 0.00000f);
		Reset19(sender);

		rst18 = false;
	}

	/// <summary>
	/// Ticks ref19, one of two separate instances of the same sub-tree type; the other is ref28 at
	/// node 28.
	/// </summary>
	private BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);

		BehaveResult result = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset19(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset19(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset19(Tree sender)
	{
		if(!rst19) return;
		ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst19 = false;
	}

	/// <summary>
	/// Decorator 50 guarding sequence 21; a Failure ends sequence 17 with Success.
	/// </summary>
	private BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);

		BehaveResult result = sender.TickAgent(50, init20, sender, "", 0.00000f);
		sender.LastTickedDecorator = 50;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick21(sender))
			{
			 case BehaveResult.Success: Reset20(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset20(sender); return BehaveResult.Failure;
			}
			init20 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset20(sender);
			return BehaveResult.Success;
		}

		switch(Tick21(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset21(sender);
			break;
		}
		init20 = false;
		return BehaveResult.Running;
	}

	private void Reset20(Tree sender)
	{
		if(!rst20) return;
		init20 = true;
		sender.ResetAgent(50, sender, "", 0.00000f);
		Reset21(sender);

		rst20 = false;
	}

	/// <summary>
	/// Sequence of node 22 (decorator 43) and node 24 (decorator 45), both with float parameter
	/// 0.2.
	/// </summary>
	private BehaveResult Tick21(Tree sender)
	{
		rst21 = true;
		SetActiveComponent(21);

		BehaveResult result;
		switch(idx21)
		{
		 case 0: result = Tick22(sender); break;
		 case 1: result = Tick24(sender); break;
		 default:
			Reset21(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx21++; if(idx21 >= 2) { Reset21(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset21(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset21(Tree sender)
	{
		if(!rst21) return;
		idx21 = 0;
		Reset22(sender);
		Reset24(sender);

		rst21 = false;
	}

	/// <summary>
	/// Decorator 43 with parameter 0.2 guarding reference node 23.
	/// </summary>
	private BehaveResult Tick22(Tree sender)
	{
		rst22 = true;
		SetActiveComponent(22);

		BehaveResult result = sender.TickAgent(43, init22, sender, "", 0.20000f);
		sender.LastTickedDecorator = 43;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick23(sender))
			{
			 case BehaveResult.Success: Reset22(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset22(sender); return BehaveResult.Failure;
			}
			init22 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset22(sender);
			return BehaveResult.Success;
		}

		switch(Tick23(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset23(sender);
			break;
		}
		init22 = false;
		return BehaveResult.Running;
	}

	private void Reset22(Tree sender)
	{
		if(!rst22) return;
		init22 = true;
		sender.ResetAgent(43, sender, "", 0.20000f);
		Reset23(sender);

		rst22 = false;
	}

	/// <summary>
	/// Reference node for ref23, reset whenever it finishes so the next entry starts it over.
	/// </summary>
	private BehaveResult Tick23(Tree sender)
	{
		rst23 = true;
		SetActiveComponent(23);

		BehaveResult result = ref23.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset23(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset23(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset23(Tree sender)
	{
		if(!rst23) return;
		ref23.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst23 = false;
	}

	/// <summary>
	/// Decorator 45 with parameter 0.2 guarding reference node 25; it runs after node 22 finishes
	/// or is skipped.
	/// </summary>
	private BehaveResult Tick24(Tree sender)
	{
		rst24 = true;
		SetActiveComponent(24);

		BehaveResult result = sender.TickAgent(45, init24, sender, "", 0.20000f);
		sender.LastTickedDecorator = 45;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick25(sender))
			{
			 case BehaveResult.Success: Reset24(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset24(sender); return BehaveResult.Failure;
			}
			init24 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset24(sender);
			return BehaveResult.Success;
		}

		switch(Tick25(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset25(sender);
			break;
		}
		init24 = false;
		return BehaveResult.Running;
	}

	private void Reset24(Tree sender)
	{
		if(!rst24) return;
		init24 = true;
		sender.ResetAgent(45, sender, "", 0.20000f);
		Reset25(sender);

		rst24 = false;
	}

	/// <summary>
	/// Reference node for ref25, the last step of sequence 21.
	/// </summary>
	private BehaveResult Tick25(Tree sender)
	{
		rst25 = true;
		SetActiveComponent(25);

		BehaveResult result = ref25.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset25(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset25(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset25(Tree sender)
	{
		if(!rst25) return;
		ref25.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst25 = false;
	}

	/// <summary>
	/// Sequence of node 27 (decorator 49 over ref28) and node 29 (ref29 with no guard).
	/// </summary>
	private BehaveResult Tick26(Tree sender)
	{
		rst26 = true;
		SetActiveComponent(26);

		BehaveResult result;
		switch(idx26)
		{
		 case 0: result = Tick27(sender); break;
		 case 1: result = Tick29(sender); break;
		 default:
			Reset26(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx26++; if(idx26 >= 2) { Reset26(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset26(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset26(Tree sender)
	{
		if(!rst26) return;
		idx26 = 0;
		Reset27(sender);
		Reset29(sender);

		rst26 = false;
	}

	/// <summary>
	/// Decorator 49 again, with its own init27 flag, so it is started and reset independently of
	/// node 18.
	/// </summary>
	private BehaveResult Tick27(Tree sender)
	{
		rst27 = true;
		SetActiveComponent(27);

		BehaveResult result = sender.TickAgent(49, init27, sender, "", 0.00000f);
		sender.LastTickedDecorator = 49;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick28(sender))
			{
			 case BehaveResult.Success: Reset27(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset27(sender); return BehaveResult.Failure;
			}
			init27 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset27(sender);
			return BehaveResult.Success;
		}

		switch(Tick28(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset28(sender);
			break;
		}
		init27 = false;
		return BehaveResult.Running;
	}

	private void Reset27(Tree sender)
	{
		if(!rst27) return;
		init27 = true;
		sender.ResetAgent(49, sender, "", 0.00000f);
		Reset28(sender);

		rst27 = false;
	}

	/// <summary>
	/// Ticks ref28, an instance separate from ref19 even though both have the same type.
	/// </summary>
	private BehaveResult Tick28(Tree sender)
	{
		rst28 = true;
		SetActiveComponent(28);

		BehaveResult result = ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset28(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset28(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset28(Tree sender)
	{
		if(!rst28) return;
		ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst28 = false;
	}

	/// <summary>
	/// Unguarded reference node; Tick26 enters it on the step after node 27 reports Success,
	/// including when decorator 49 failed.
	/// </summary>
	private BehaveResult Tick29(Tree sender)
	{
		rst29 = true;
		SetActiveComponent(29);

		BehaveResult result = ref29.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset29(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset29(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset29(Tree sender)
	{
		if(!rst29) return;
		ref29.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst29 = false;
	}

	/// <summary>
	/// Decorator 47 with parameter 25 guarding sequence 31; it is the second child of node 2,
	/// entered after node 3 completes.
	/// </summary>
	private BehaveResult Tick30(Tree sender)
	{
		rst30 = true;
		SetActiveComponent(30);

		BehaveResult result = sender.TickAgent(47, init30, sender, "", 25.00000f);
		sender.LastTickedDecorator = 47;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick31(sender))
			{
			 case BehaveResult.Success: Reset30(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset30(sender); return BehaveResult.Failure;
			}
			init30 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset30(sender);
			return BehaveResult.Success;
		}

		switch(Tick31(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset31(sender);
			break;
		}
		init30 = false;
		return BehaveResult.Running;
	}

	private void Reset30(Tree sender)
	{
		if(!rst30) return;
		init30 = true;
		sender.ResetAgent(47, sender, "", 25.00000f);
		Reset31(sender);

		rst30 = false;
	}

	/// <summary>
	/// Sequence of node 32 (decorator 46 with parameter 35 over ref33) and node 34 (ref34 with no
	/// guard).
	/// </summary>
	private BehaveResult Tick31(Tree sender)
	{
		rst31 = true;
		SetActiveComponent(31);

		BehaveResult result;
		switch(idx31)
		{
		 case 0: result = Tick32(sender); break;
		 case 1: result = Tick34(sender); break;
		 default:
			Reset31(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx31++; if(idx31 >= 2) { Reset31(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset31(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset31(Tree sender)
	{
		if(!rst31) return;
		idx31 = 0;
		Reset32(sender);
		Reset34(sender);

		rst31 = false;
	}

	/// <summary>
	/// Decorator 46 with float parameter 35. The id is shared with nodes 3 and 7, but the
	/// parameters and the init flag belong to this node.
	/// </summary>
	private BehaveResult Tick32(Tree sender)
	{
		rst32 = true;
		SetActiveComponent(32);

		BehaveResult result = sender.TickAgent(46, init32, sender, "", 35.00000f);
		sender.LastTickedDecorator = 46;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick33(sender))
			{
			 case BehaveResult.Success: Reset32(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset32(sender); return BehaveResult.Failure;
			}
			init32 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset32(sender);
			return BehaveResult.Success;
		}

		switch(Tick33(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset33(sender);
			break;
		}
		init32 = false;
		return BehaveResult.Running;
	}

	private void Reset32(Tree sender)
	{
		if(!rst32) return;
		init32 = true;
		sender.ResetAgent(46, sender, "", 35.00000f);
		Reset33(sender);

		rst32 = false;
	}

	/// <summary>
	/// Reference node for ref33, entered only while decorator 46 at node 32 does not fail.
	/// </summary>
	private BehaveResult Tick33(Tree sender)
	{
		rst33 = true;
		SetActiveComponent(33);

		BehaveResult result = ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset33(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset33(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset33(Tree sender)
	{
		if(!rst33) return;
		ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst33 = false;
	}

	/// <summary>
	/// Ticks ref34 after node 32 has finished or been skipped; its Success completes sequence 31.
	/// </summary>
	private BehaveResult Tick34(Tree sender)
	{
		rst34 = true;
		SetActiveComponent(34);

		BehaveResult result = ref34.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset34(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset34(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset34(Tree sender)
	{
		if(!rst34) return;
		ref34.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst34 = false;
	}

	/// <summary>
	/// Second child of the root, ticked once node 1 reports Success; its Success completes the
	/// whole tree.
	/// </summary>
	private BehaveResult Tick35(Tree sender)
	{
		rst35 = true;
		SetActiveComponent(35);

		BehaveResult result = ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset35(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset35(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	/// <summary>
	/// Last reset in the chain started by Reset0, skipped when node 35 has not run since its last
	/// reset.
	/// </summary>
	private void Reset35(Tree sender)
	{
		if(!rst35) return;
		ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst35 = false;
	}
}

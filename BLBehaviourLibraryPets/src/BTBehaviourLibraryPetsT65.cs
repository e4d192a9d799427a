/*
 * Runs a behaviour tree for the Behave runtime as a hand-unrolled state machine. Tick enters the
 * root sequence Tick36, and each node is a TickN/ResetN method pair that keeps its progress
 * between calls in its idx, init and rst fields. Action and decorator nodes do no work themselves:
 * they call sender.TickAgent or sender.ResetAgent with a numeric id, and this class routes that id
 * to delegates stored by the Set...Forward methods or ReflectForwards, falling back to the agent's
 * own Tick or Reset. Reference nodes tick nested tree objects held in the refN fields, passing
 * them the sender's agent and data. A node that returns Success or Failure resets itself and its
 * subtree, while Running leaves its state in place so the next Tick resumes at the same node.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT65 : Tree
{
	#region Instance Variables

	/// <summary>
	/// Copy of the float argument of the TickAgent or ResetAgent call in progress, readable through
	/// ActiveFloatParameter while a forward runs; TickAgent sets it back to 0 before returning.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data of the Tick or Reset in progress. Both are set on entry and set back to null
	/// before Tick and Reset return, so they are non-null only during those calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Nested tree that SetActiveComponent picked for the node now running, or null when that node
	/// is not a reference node.
	/// </summary>
	private Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time taken at the start of the latest Tick and reported by LastTickTime.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Id written by whichever of the LastTickedAction or LastTickedDecorator setters ran last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running. Reset checks it and, if it is set, defers itself into
	/// resetRequest.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset arrives during a tick. Tick performs the deferred Reset after it has cleared
	/// tickActive.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag of the latest TickAgent call, exposed as TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each id has three delegate slots. The AIF/DIF slot runs only when the node starts (init
	/// true) and can fail it. The ATF/DTF slot replaces the agent's Tick, and the ARF/DRF slot
	/// replaces the agent's Reset. All slots start null and are filled by the Set...Forward
	/// methods.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFFacePlayer;
	private TickForward ATFFacePlayer;
	private ResetForward ARFFacePlayer;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward AIFDragonSeekTarget;
	private TickForward ATFDragonSeekTarget;
	private ResetForward ARFDragonSeekTarget;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
	private TickForward AIFDragonSeekPlayer;
	private TickForward ATFDragonSeekPlayer;
	private ResetForward ARFDragonSeekPlayer;
	private TickForward AIFSeekPlayer;
	private TickForward ATFSeekPlayer;
	private ResetForward ARFSeekPlayer;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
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
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private TickForward AIFFlyRandomDirHorisontal;
	private TickForward ATFFlyRandomDirHorisontal;
	private ResetForward ARFFlyRandomDirHorisontal;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	/// <summary>
	/// The decorator slots follow the same three-slot pattern as the actions. In TickAgent the
	/// decorator ids run from 32 to 51 and the action ids from 1 to 30.
	/// </summary>
	private TickForward DIFWhilePlayerInRange;
	private TickForward DTFWhilePlayerInRange;
	private ResetForward DRFWhilePlayerInRange;
	private TickForward DIFWhilePlayerNotInRange;
	private TickForward DTFWhilePlayerNotInRange;
	private ResetForward DRFWhilePlayerNotInRange;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFIfNotFlying;
	private TickForward DTFIfNotFlying;
	private ResetForward DRFIfNotFlying;
	private TickForward DIFIfFlying;
	private TickForward DTFIfFlying;
	private ResetForward DRFIfFlying;
	private TickForward DIFIfTargetHigh;
	private TickForward DTFIfTargetHigh;
	private ResetForward DRFIfTargetHigh;
	private TickForward DIFIfGrounded;
	private TickForward DTFIfGrounded;
	private ResetForward DRFIfGrounded;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFIfPlayerHigh;
	private TickForward DTFIfPlayerHigh;
	private ResetForward DRFIfPlayerHigh;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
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
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;

	#endregion

	#region Action and Decorator status

	/// <summary>
	/// Each rstN is set true when TickN runs and cleared by ResetN, which returns at once while it
	/// is false. As a result a node is reset at most once after each stretch of ticks, and
	/// resetting a subtree that never ran costs nothing.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Each idxN is the child a sequence node is on. It only moves forward on a child's Success and
	/// is set back to 0 by ResetN.
	/// </summary>
	private int idx1;
	private bool rst1;
	private bool rst2;
	private int idx3;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private int idx7;
	private bool rst7;
	private bool rst8;
	private int idx9;
	private bool rst9;
	private bool rst10;
	private int idx11;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;
	private bool rst15;
	private bool rst16;
	private bool rst17;
	private int idx18;
	private bool rst18;
	private bool rst19;
	private int idx20;
	private bool rst20;
	private bool rst21;
	private bool rst22;
	private bool rst23;
	private bool rst24;
	private bool rst25;
	private bool rst26;
	private int idx27;
	private bool rst27;
	private bool rst28;
	private int idx29;
	private bool rst29;
	private bool rst30;
	private bool rst31;
	private bool rst32;
	private bool rst33;
	private bool rst34;
	private bool rst35;
	private int idx36;
	private bool rst36;
	private bool rst37;

	#endregion

	#region Active values and node state

	/// <summary>
	/// Node id last passed to SetActiveComponent, or -1 before any node has run.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id handed to TickAgent or ResetAgent while that call runs, and -1 otherwise.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Context enum set through the ActiveContext property; Reset puts it back to Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// Last action and decorator ids set by the node methods; Reset puts both back to Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Each initN is the init flag that node N passes to TickAgent. It is true on the node's first
	/// tick after a reset and false while the node keeps returning Running.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init4 = true;
	/// <summary>
	/// Nested tree instances for the reference nodes. T80, T68 and T69 each appear twice, each time
	/// as a separate object created here, so the running state of one instance does not carry over
	/// to the other.
	/// </summary>
	private BTBehaviourLibraryPetsT80 ref5 = new BTBehaviourLibraryPetsT80();
	private bool init6 = true;
	private bool init8 = true;
	private bool init10 = true;
	private bool init12 = true;
	private BTBehaviourLibraryPetsT68 ref13 = new BTBehaviourLibraryPetsT68();
	private bool init14 = true;
	private BTBehaviourLibraryPetsT69 ref15 = new BTBehaviourLibraryPetsT69();
	private bool init16 = true;
	private BTBehaviourLibraryPetsT79 ref17 = new BTBehaviourLibraryPetsT79();
	private bool init19 = true;
	private bool init21 = true;
	private BTBehaviourLibraryPetsT68 ref22 = new BTBehaviourLibraryPetsT68();
	private bool init23 = true;
	private BTBehaviourLibraryPetsT69 ref24 = new BTBehaviourLibraryPetsT69();
	private BTBehaviourLibraryPetsT80 ref25 = new BTBehaviourLibraryPetsT80();
	private bool init26 = true;
	private bool init28 = true;
	private bool init30 = true;
	private BTBehaviourLibraryPetsT73 ref31 = new BTBehaviourLibraryPetsT73();
	private bool init32 = true;
	private BTBehaviourLibraryPetsT74 ref33 = new BTBehaviourLibraryPetsT74();
	private BTBehaviourLibraryPetsT81 ref34 = new BTBehaviourLibraryPetsT81();
	private BTBehaviourLibraryPetsT70 ref35 = new BTBehaviourLibraryPetsT70();
	private bool init37 = true;

	#endregion

	#region Constructors

	/// <summary>
	/// Puts every value back to its invalid start state, repeating the field initializers, then
	/// starts the Behave runtime core and binds the agent through base.Init. When reflectAgent is
	/// true, the agent is also passed to ReflectForwards, which hands each node id and method name
	/// to the base overload.
	/// </summary>
	internal BTBehaviourLibraryPetsT65(IAgent agent, bool reflectAgent)
	{
		// Set all active values to non-valid state
		activeComponent = -1;
		activeID = -1;
	    activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		
		// Initialize initial node values
		init0 = true;
		init2 = true;
		init4 = true;
		init6 = true;
		init8 = true;
		init10 = true;
		init12 = true;
		init14 = true;
		init16 = true;
		init19 = true;
		init21 = true;
		init23 = true;
		init26 = true;
		init28 = true;
		init30 = true;
		init32 = true;
		init37 = true;

		// Initialize the runtime core
		Behave.Runtime.Core.Init();

		base.Init(agent);
		// With reflectAgent false no forwards are set, so TickAgent falls back to the agent's Tick
		// for every id until a Set...Forward method is called.
		if (reflectAgent == true)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument form with reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryPetsT65(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Only starts the runtime core. Neither base.Init nor ReflectForwards is called, so no agent
	/// is bound here and no forwards are set.
	/// </summary>
	internal BTBehaviourLibraryPetsT65()
	{
		Behave.Runtime.Core.Init();
	}
	
	#endregion

	#region Properties

	/// <summary>
	/// Reports the action enum type of this library to the runtime.
	/// </summary>
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	
	/// <summary>
	/// Stored as the library's context enum. Any int is cast without a range check.
	/// </summary>
	public override int ActiveContext
	{
		get { return (int)activeContext;}
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}
	
	/// <summary>
	/// Fixed tick frequency of 3 reported to the runtime. Tick in this class does not read it.
	/// </summary>
	public override float Frequency { get { return 3.000f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	
	/// <summary>
	/// Setting it records the action and also overwrites lastTicked, so LastTicked shows whichever
	/// of action or decorator was set last. The node methods set it after each TickAgent call; for
	/// example, Tick0 sets 9.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
	    set 
		{ 
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
		    lastTicked = (int)lastTickedAction;
		}
	}
	
	/// <summary>
	/// Decorator counterpart of LastTickedAction, which also overwrites lastTicked. For example,
	/// Tick37 sets 40 after the WhileAlive check has run.
	/// </summary>
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
	    set 
		{ 
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
		    lastTicked = (int)lastTickedDecorator;
        }
	}
	
	public override float LastTickTime { get { return lastTickTime; } }
	
	/// <summary>
	/// Fixed tree name, also returned by ToString.
	/// </summary>
	public override string Name { get { return "FLYING/DragonBehaviour"; } }
	
	public override string ToString()
	{
		return this.Name;
	}
	
	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Exposes the init flag of the latest TickAgent call, so a forward can tell a node's first
	/// tick from a continued one.
	/// </summary>
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	/// <summary>
	/// Fixed values reported to the runtime. No debug data is offered, and AssetData returns null.
	/// </summary>
	public override int DataSize { get { return 2236; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true. The setter discards the value.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	
	#endregion

	#region Auxiliary Methods
	
	/// <summary>
	/// Records the node id being ticked. For the eleven reference nodes (5, 13, 15, 17, 22, 24, 25,
	/// 31, 33, 34, 35) it also points activeReferenceTree at the matching nested tree, and for all
	/// other ids it clears it to null. Every TickN calls it with its own N right after setting its
	/// reset flag.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 5:
				activeReferenceTree = ref5;
				break;
			case 13:
				activeReferenceTree = ref13;
				break;
			case 15:
				activeReferenceTree = ref15;
				break;
			case 17:
				activeReferenceTree = ref17;
				break;
			case 22:
				activeReferenceTree = ref22;
				break;
			case 24:
				activeReferenceTree = ref24;
				break;
			case 25:
				activeReferenceTree = ref25;
				break;
			case 31:
				activeReferenceTree = ref31;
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

	#endregion
	
	#region Execution Methods

	/// <summary>
	/// Entry point for one tick of the tree. It stores the agent, data and time so that nodes and
	/// forwards can read them through ActiveAgent, ActiveData and LastTickTime, runs the root
	/// sequence once, and then clears agent and data. tickActive guards the call, so a Reset issued
	/// from inside the tick is only recorded and is carried out here after the root returns; node
	/// state is not torn down in the middle of the traversal.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// The root returns Running until its third child has finished; see Tick36.
		BehaveResult result = Tick36(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
	    // The deferred Reset sees tickActive false, so it runs in full. The result computed above
	    // is still returned.
	    if (resetRequest == true) { Reset(agent, sender, data); }
		return result;
	}

	/// <summary>
	/// Resets the whole tree by resetting the root. The reset cascades through every node ticked
	/// since the last reset, calling ResetAgent for actions and decorators and Reset for nested
	/// trees. Agent and data are set only for the length of the cascade, and afterwards the
	/// last-ticked ids and the context go back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
	    // When called during Tick, it only sets the flag. Tick calls Reset again once the
	    // traversal has unwound.
	    if (tickActive == true) { resetRequest = true; return; }
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset36(sender);
		activeData = null;
		activeAgent = null;
		
		// Reset all active values to non valid values
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one action or decorator by id. On a node's first tick (init true), an init forward may
	/// veto the node by returning Failure. If it returns Success or Running instead, the call falls
	/// through to the tick forward, or to the sender's agent ticking itself when no tick forward is
	/// set. Unknown ids log an error and fail. The id and parameters are visible through the
	/// Active... properties only for the length of the call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 25:  // Stop
				if (init == true && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					// With no tick forward registered for the id, the sender's agent is ticked
					// directly and its result is used.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 23:  // StartAnimation
				if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 11:  // FacePlayer
				if (init == true && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFacePlayer != null)
				{
					result = ATFFacePlayer(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 16:  // Jump
				if (init == true && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFJump != null)
				{
					result = ATFJump(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 12:  // Fly
				if (init == true && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 8:  // DragonSeekTarget
				if (init == true && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDragonSeekTarget != null)
				{
					result = ATFDragonSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 22:  // SeekTarget
				if (init == true && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 26:  // StopFlying
				if (init == true && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStopFlying != null)
				{
					result = ATFStopFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 7:  // DragonSeekPlayer
				if (init == true && AIFDragonSeekPlayer != null && AIFDragonSeekPlayer(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDragonSeekPlayer != null)
				{
					result = ATFDragonSeekPlayer(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 21:  // SeekPlayer
				if (init == true && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFSeekPlayer != null)
				{
					result = ATFSeekPlayer(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 29:  // Wait
				if (init == true && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 6:  // DieEffect
				if (init == true && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDieEffect != null)
				{
					result = ATFDieEffect(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 27:  // TeleportToPlayer
				if (init == true && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFTeleportToPlayer != null)
				{
					result = ATFTeleportToPlayer(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 19:  // NotifyDeath
				if (init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFNotifyDeath != null)
				{
					result = ATFNotifyDeath(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 20:  // PetLoseExperience
				if (init == true && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFPetLoseExperience != null)
				{
					result = ATFPetLoseExperience(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 5:  // Destroy
				if (init == true && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDestroy != null)
				{
					result = ATFDestroy(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 30:  // WalkRandomDir
				if (init == true && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 9:  // EnableBreath
				// Example: Tick0 sends id 9 with init0 true on its first tick. If AIFEnableBreath
				// is set and returns Failure, ATFEnableBreath is not called on that tick.
				if (init == true && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFEnableBreath != null)
				{
					result = ATFEnableBreath(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 13:  // FlyRandomDir
				if (init == true && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDir != null)
				{
					result = ATFFlyRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 14:  // FlyRandomDirHorisontal
				if (init == true && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDirHorisontal != null)
				{
					result = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 10:  // EvadeTarget
				if (init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 1:  // Attack
				if (init == true && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Decorator ids use the same three-way routing as the actions, through the D-prefixed
			// delegate slots.
			case 46:  // WhilePlayerInRange
				if (init == true && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhilePlayerInRange != null)
				{
					result = DTFWhilePlayerInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 47:  // WhilePlayerNotInRange
				if (init == true && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhilePlayerNotInRange != null)
				{
					result = DTFWhilePlayerNotInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 38:  // IfRandom
				if (init == true && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfRandom != null)
				{
					result = DTFIfRandom(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 35:  // IfNotFlying
				if (init == true && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfNotFlying != null)
				{
					result = DTFIfNotFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 33:  // IfFlying
				if (init == true && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfFlying != null)
				{
					result = DTFIfFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 39:  // IfTargetHigh
				if (init == true && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfTargetHigh != null)
				{
					result = DTFIfTargetHigh(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 34:  // IfGrounded
				if (init == true && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfGrounded != null)
				{
					result = DTFIfGrounded(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 43:  // WhileHealth
				if (init == true && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileHealth != null)
				{
					result = DTFWhileHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 45:  // WhileNotHealth
				if (init == true && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileNotHealth != null)
				{
					result = DTFWhileNotHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 37:  // IfPlayerHigh
				if (init == true && DIFIfPlayerHigh != null && DIFIfPlayerHigh(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfPlayerHigh != null)
				{
					result = DTFIfPlayerHigh(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 32:  // Duration
				if (init == true && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 51:  // WhileTargetNotInRange
				if (init == true && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileTargetNotInRange != null)
				{
					result = DTFWhileTargetNotInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 48:  // WhileTargetInRange
				if (init == true && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileTargetInRange != null)
				{
					result = DTFWhileTargetInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 44:  // WhileNotCreative
				if (init == true && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileNotCreative != null)
				{
					result = DTFWhileNotCreative(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 49:  // WhileTargetIsLoot
				if (init == true && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileTargetIsLoot != null)
				{
					result = DTFWhileTargetIsLoot(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 50:  // WhileTargetIsMob
				if (init == true && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileTargetIsMob != null)
				{
					result = DTFWhileTargetIsMob(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 40:  // WhileAlive
				if (init == true && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileAlive != null)
				{
					result = DTFWhileAlive(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// An id not listed above gets Failure instead of a call into the agent.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Cleared on every return path, so between calls the Active... properties read -1, an
		// empty string and 0.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Reset counterpart of TickAgent. A registered reset forward for the id replaces the agent's
	/// Reset and returns at once. Otherwise the sender's agent resets itself, and this includes
	/// unknown ids, which unlike in TickAgent are not logged.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 25:  // Stop
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			case 23:  // StartAnimation
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 11:  // FacePlayer
				if (ARFFacePlayer != null) { ARFFacePlayer(sender); activeID = -1; return; }
				break;
			case 16:  // Jump
				if (ARFJump != null) { ARFJump(sender); activeID = -1; return; }
				break;
			case 12:  // Fly
				if (ARFFly != null) { ARFFly(sender); activeID = -1; return; }
				break;
			case 8:  // DragonSeekTarget
				if (ARFDragonSeekTarget != null) { ARFDragonSeekTarget(sender); activeID = -1; return; }
				break;
			case 22:  // SeekTarget
				if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
				break;
			case 26:  // StopFlying
				if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; }
				break;
			case 7:  // DragonSeekPlayer
				if (ARFDragonSeekPlayer != null) { ARFDragonSeekPlayer(sender); activeID = -1; return; }
				break;
			case 21:  // SeekPlayer
				if (ARFSeekPlayer != null) { ARFSeekPlayer(sender); activeID = -1; return; }
				break;
			case 29:  // Wait
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			case 6:  // DieEffect
				if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
				break;
			case 27:  // TeleportToPlayer
				if (ARFTeleportToPlayer != null) { ARFTeleportToPlayer(sender); activeID = -1; return; }
				break;
			case 19:  // NotifyDeath
				if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;
			case 20:  // PetLoseExperience
				if (ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; }
				break;
			case 5:  // Destroy
				if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
				break;
			case 30:  // WalkRandomDir
				if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
				break;
			case 9:  // EnableBreath
				if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; }
				break;
			case 13:  // FlyRandomDir
				if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; }
				break;
			case 14:  // FlyRandomDirHorisontal
				if (ARFFlyRandomDirHorisontal != null) { ARFFlyRandomDirHorisontal(sender); activeID = -1; return; }
				break;
			case 10:  // EvadeTarget
				if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
				break;
			case 1:  // Attack
				if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
				break;
			case 46:  // WhilePlayerInRange
				if (DRFWhilePlayerInRange != null) { DRFWhilePlayerInRange(sender); activeID = -1; return; }
				break;
			case 47:  // WhilePlayerNotInRange
				if (DRFWhilePlayerNotInRange != null) { DRFWhilePlayerNotInRange(sender); activeID = -1; return; }
				break;
			case 38:  // IfRandom
				if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
				break;
			case 35:  // IfNotFlying
				if (DRFIfNotFlying != null) { DRFIfNotFlying(sender); activeID = -1; return; }
				break;
			case 33:  // IfFlying
				if (DRFIfFlying != null) { DRFIfFlying(sender); activeID = -1; return; }
				break;
			case 39:  // IfTargetHigh
				if (DRFIfTargetHigh != null) { DRFIfTargetHigh(sender); activeID = -1; return; }
				break;
			case 34:  // IfGrounded
				if (DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; }
				break;
			case 43:  // WhileHealth
				if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
				break;
			case 45:  // WhileNotHealth
				if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
				break;
			case 37:  // IfPlayerHigh
				if (DRFIfPlayerHigh != null) { DRFIfPlayerHigh(sender); activeID = -1; return; }
				break;
			case 32:  // Duration
				if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				break;
			case 51:  // WhileTargetNotInRange
				if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
				break;
			case 48:  // WhileTargetInRange
				if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
				break;
			case 44:  // WhileNotCreative
				if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }
				break;
			case 49:  // WhileTargetIsLoot
				if (DRFWhileTargetIsLoot != null) { DRFWhileTargetIsLoot(sender); activeID = -1; return; }
				break;
			case 50:  // WhileTargetIsMob
				if (DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return; }
				break;
			case 40:  // WhileAlive
				if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
				break;
		}
		// Reached when no reset forward handled the id, which includes every id not listed in the
		// switch.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	/// <summary>
	/// Stores the delegate in the init slot for the id, replacing any earlier one; passing null
	/// empties the slot. For ids outside this tree's 39 actions and decorators it stores nothing
	/// and returns false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 25: AIFStop = init; break;
			case 23: AIFStartAnimation = init; break;
			case 11: AIFFacePlayer = init; break;
			case 16: AIFJump = init; break;
			case 12: AIFFly = init; break;
			case 8: AIFDragonSeekTarget = init; break;
			case 22: AIFSeekTarget = init; break;
			case 26: AIFStopFlying = init; break;
			case 7: AIFDragonSeekPlayer = init; break;
			case 21: AIFSeekPlayer = init; break;
			case 29: AIFWait = init; break;
			case 6: AIFDieEffect = init; break;
			case 27: AIFTeleportToPlayer = init; break;
			case 19: AIFNotifyDeath = init; break;
			case 20: AIFPetLoseExperience = init; break;
			case 5: AIFDestroy = init; break;
			case 30: AIFWalkRandomDir = init; break;
			case 9: AIFEnableBreath = init; break;
			case 13: AIFFlyRandomDir = init; break;
			case 14: AIFFlyRandomDirHorisontal = init; break;
			case 10: AIFEvadeTarget = init; break;
			case 1: AIFAttack = init; break;
			case 46: DIFWhilePlayerInRange = init; break;
			case 47: DIFWhilePlayerNotInRange = init; break;
			case 38: DIFIfRandom = init; break;
			case 35: DIFIfNotFlying = init; break;
			case 33: DIFIfFlying = init; break;
			case 39: DIFIfTargetHigh = init; break;
			case 34: DIFIfGrounded = init; break;
			case 43: DIFWhileHealth = init; break;
			case 45: DIFWhileNotHealth = init; break;
			case 37: DIFIfPlayerHigh = init; break;
			case 32: DIFDuration = init; break;
			case 51: DIFWhileTargetNotInRange = init; break;
			case 48: DIFWhileTargetInRange = init; break;
			case 44: DIFWhileNotCreative = init; break;
			case 49: DIFWhileTargetIsLoot = init; break;
			case 50: DIFWhileTargetIsMob = init; break;
			case 40: DIFWhileAlive = init; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Uses the same id table as SetInitForward, for the delegate that TickAgent calls instead of
	/// the agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 25: ATFStop = tick; break;
			case 23: ATFStartAnimation = tick; break;
			case 11: ATFFacePlayer = tick; break;
			case 16: ATFJump = tick; break;
			case 12: ATFFly = tick; break;
			case 8: ATFDragonSeekTarget = tick; break;
			case 22: ATFSeekTarget = tick; break;
			case 26: ATFStopFlying = tick; break;
			case 7: ATFDragonSeekPlayer = tick; break;
			case 21: ATFSeekPlayer = tick; break;
			case 29: ATFWait = tick; break;
			case 6: ATFDieEffect = tick; break;
			case 27: ATFTeleportToPlayer = tick; break;
			case 19: ATFNotifyDeath = tick; break;
			case 20: ATFPetLoseExperience = tick; break;
			case 5: ATFDestroy = tick; break;
			case 30: ATFWalkRandomDir = tick; break;
			case 9: ATFEnableBreath = tick; break;
			case 13: ATFFlyRandomDir = tick; break;
			case 14: ATFFlyRandomDirHorisontal = tick; break;
			case 10: ATFEvadeTarget = tick; break;
			case 1: ATFAttack = tick; break;
			case 46: DTFWhilePlayerInRange = tick; break;
			case 47: DTFWhilePlayerNotInRange = tick; break;
			case 38: DTFIfRandom = tick; break;
			case 35: DTFIfNotFlying = tick; break;
			case 33: DTFIfFlying = tick; break;
			case 39: DTFIfTargetHigh = tick; break;
			case 34: DTFIfGrounded = tick; break;
			case 43: DTFWhileHealth = tick; break;
			case 45: DTFWhileNotHealth = tick; break;
			case 37: DTFIfPlayerHigh = tick; break;
			case 32: DTFDuration = tick; break;
			case 51: DTFWhileTargetNotInRange = tick; break;
			case 48: DTFWhileTargetInRange = tick; break;
			case 44: DTFWhileNotCreative = tick; break;
			case 49: DTFWhileTargetIsLoot = tick; break;
			case 50: DTFWhileTargetIsMob = tick; break;
			case 40: DTFWhileAlive = tick; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Uses the same id table again, for the delegate that ResetAgent calls instead of the agent's
	/// Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 25: ARFStop = reset; break;
			case 23: ARFStartAnimation = reset; break;
			case 11: ARFFacePlayer = reset; break;
			case 16: ARFJump = reset; break;
			case 12: ARFFly = reset; break;
			case 8: ARFDragonSeekTarget = reset; break;
			case 22: ARFSeekTarget = reset; break;
			case 26: ARFStopFlying = reset; break;
			case 7: ARFDragonSeekPlayer = reset; break;
			case 21: ARFSeekPlayer = reset; break;
			case 29: ARFWait = reset; break;
			case 6: ARFDieEffect = reset; break;
			case 27: ARFTeleportToPlayer = reset; break;
			case 19: ARFNotifyDeath = reset; break;
			case 20: ARFPetLoseExperience = reset; break;
			case 5: ARFDestroy = reset; break;
			case 30: ARFWalkRandomDir = reset; break;
			case 9: ARFEnableBreath = reset; break;
			case 13: ARFFlyRandomDir = reset; break;
			case 14: ARFFlyRandomDirHorisontal = reset; break;
			case 10: ARFEvadeTarget = reset; break;
			case 1: ARFAttack = reset; break;
			case 46: DRFWhilePlayerInRange = reset; break;
			case 47: DRFWhilePlayerNotInRange = reset; break;
			case 38: DRFIfRandom = reset; break;
			case 35: DRFIfNotFlying = reset; break;
			case 33: DRFIfFlying = reset; break;
			case 39: DRFIfTargetHigh = reset; break;
			case 34: DRFIfGrounded = reset; break;
			case 43: DRFWhileHealth = reset; break;
			case 45: DRFWhileNotHealth = reset; break;
			case 37: DRFIfPlayerHigh = reset; break;
			case 32: DRFDuration = reset; break;
			case 51: DRFWhileTargetNotInRange = reset; break;
			case 48: DRFWhileTargetInRange = reset; break;
			case 44: DRFWhileNotCreative = reset; break;
			case 49: DRFWhileTargetIsLoot = reset; break;
			case 50: DRFWhileTargetIsMob = reset; break;
			case 40: DRFWhileAlive = reset; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// For a non-null target, hands the base overload each of the 39 ids with a method name made of
	/// the node name followed by Action or Decorator; a null target does nothing. The pairs must
	/// match the TickAgent table, for example id 9 with EnableBreathAction.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 25, "StopAction");
			ReflectForwards(target, 23, "StartAnimationAction");
			ReflectForwards(target, 11, "FacePlayerAction");
			ReflectForwards(target, 16, "JumpAction");
			ReflectForwards(target, 12, "FlyAction");
			ReflectForwards(target, 8, "DragonSeekTargetAction");
			ReflectForwards(target, 22, "SeekTargetAction");
			ReflectForwards(target, 26, "StopFlyingAction");
			ReflectForwards(target, 7, "DragonSeekPlayerAction");
			ReflectForwards(target, 21, "SeekPlayerAction");
			ReflectForwards(target, 29, "WaitAction");
			ReflectForwards(target, 6, "DieEffectAction");
			ReflectForwards(target, 27, "TeleportToPlayerAction");
			ReflectForwards(target, 19, "NotifyDeathAction");
			ReflectForwards(target, 20, "PetLoseExperienceAction");
			ReflectForwards(target, 5, "DestroyAction");
			ReflectForwards(target, 30, "WalkRandomDirAction");
			ReflectForwards(target, 9, "EnableBreathAction");
			ReflectForwards(target, 13, "FlyRandomDirAction");
			ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 10, "EvadeTargetAction");
			ReflectForwards(target, 1, "AttackAction");
			ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
			ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
			ReflectForwards(target, 38, "IfRandomDecorator");
			ReflectForwards(target, 35, "IfNotFlyingDecorator");
			ReflectForwards(target, 33, "IfFlyingDecorator");
			ReflectForwards(target, 39, "IfTargetHighDecorator");
			ReflectForwards(target, 34, "IfGroundedDecorator");
			ReflectForwards(target, 43, "WhileHealthDecorator");
			ReflectForwards(target, 45, "WhileNotHealthDecorator");
			ReflectForwards(target, 37, "IfPlayerHighDecorator");
			ReflectForwards(target, 32, "DurationDecorator");
			ReflectForwards(target, 51, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 48, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 44, "WhileNotCreativeDecorator");
			ReflectForwards(target, 49, "WhileTargetIsLootDecorator");
			ReflectForwards(target, 50, "WhileTargetIsMobDecorator");
			ReflectForwards(target, 40, "WhileAliveDecorator");
		}
	}
	
	/// <summary>
	/// Passes each of the 117 delegate slots by reference to Resources.ClearDelegate together with
	/// target, so the helper can replace the slot's value. It walks the ids in the same order as
	/// ReflectForwards, three slots per id.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFFacePlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFFacePlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFacePlayer, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref AIFDragonSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFDragonSeekPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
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
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhilePlayerInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhilePlayerInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhilePlayerInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhilePlayerNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhilePlayerNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhilePlayerNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfPlayerHigh, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfPlayerHigh, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfPlayerHigh, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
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
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
	}

	#endregion

    #region Node execution

	/// <summary>
	/// Action node EnableBreath (id 9), the root's first child, which passes the string "false" and
	/// 0 to TickAgent. Either finished result resets the node and is passed up unchanged, and
	/// Running is passed up as well.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true; // Reset flag for Action EnableBreath

        #region EnableBreath

		SetActiveComponent(0);
		BehaveResult result = sender.TickAgent(9, init0, sender, "false", 0.0f);
		sender.LastTickedAction = 9; // EnableBreath (Action)
		// init0 is true whenever the last result was not Running. Example: a Running result leaves
		// it false for the next tick, while Success or Failure set it true, and Reset0 then sets
		// it true again.
		init0 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Failure)
		{
			Reset0(sender);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset0(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;

        #endregion
	}
	
	/// <summary>
	/// Resets the agent side through ResetAgent(9) with the same parameters that Tick0 used.
	/// Because of the rst0 guard, that call happens only if Tick0 ran since the last reset.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0 == false) { return; } // If Reset was already called

		init0 = true;
		
		sender.ResetAgent(9, sender, "false", 0.0f); // EnableBreath (Action)
		
		rst0 = false; // Clear reset flag for Action EnableBreath
	}

	/// <summary>
	/// Two-child sequence under WhileAlive: first WhilePlayerInRange (node 2), then
	/// WhilePlayerNotInRange (node 26). A child's Success moves idx1 on but returns Running, so the
	/// next child only starts on the following tick. Any child Failure resets the sequence and
	/// fails it.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true; // Reset flag for Sequence

		#region Sequence

		SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
			case 0:  // Decorator WhilePlayerInRange
				result = Tick2(sender);
				break;
			case 1:  // Decorator WhilePlayerNotInRange
				result = Tick26(sender);
				break;
			// Reset1 returns idx1 to 0 whenever it reaches 2, so any other value is treated as
			// finished.
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}
		# region State Transition Check
		switch (result)
		{
			case BehaveResult.Success:
				++idx1;
				// Example: with idx1 at 0, node 2 succeeds, idx1 becomes 1 and the sequence
				// returns Running. On the next tick node 26 succeeds, idx1 reaches 2, and the
				// sequence resets and returns Success.
				if (idx1 >= 2) { Reset1(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		# endregion
		return BehaveResult.Running;

		# endregion
	}
	
	/// <summary>
	/// Puts the sequence back on its first child and resets both children. The rst flags inside
	/// Reset2 and Reset26 turn this into a no-op for a child that never ran.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (rst1 == false) { return; } // If Reset was already called

		idx1 = 0;
		Reset2(sender);
		Reset26(sender);
		
		rst1 = false; // Clear reset flag for Sequence
	}

	/// <summary>
	/// Decorator WhilePlayerInRange (id 46, float parameter 25) wrapping sequence node 3.
	/// TickAgent's result picks the branch. On Success the child is ticked once and the decorator
	/// ends when it ends. On Failure the child is skipped and Success is reported. On Running the
	/// child is ticked and restarted each time it finishes.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true; // Reset flag for Decorator WhilePlayerInRange

		#region WhilePlayerInRange

		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(46, init2, sender, string.Empty, 25.0f);
		sender.LastTickedDecorator = 46; // WhilePlayerInRange (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
						Reset2(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset2(sender);
						return BehaveResult.Failure;
					default:
						// The child is still running, so later ticks pass init false to TickAgent.
						init2 = false;
						return BehaveResult.Running;
				}
				# endregion
			// The decorator's own Failure is reported to the parent as Success. For example, Tick1
			// then advances idx1 from 0 to 1 and moves on to node 26.
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Success;
			// The decorator is still Running. The child finishing with Success or Failure does not
			// end the decorator; only the child is reset, so it starts over on the next tick.
			default:
				# region Child execution
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
						Reset3(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						// A failing child is handled the same way as a successful one: both are
						// only restarted.
						goto case BehaveResult.Success;
				}
				# endregion
				init2 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init2 back to true so the next tick counts as a first tick, resets the decorator
	/// through ResetAgent(46) with the same float parameter 25, and then resets child sequence 3.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (rst2 == false) { return; } // If Reset was already called

		init2 = true;
		
		sender.ResetAgent(46, sender, string.Empty, 25.0f); // WhilePlayerInRange (Decorator)
		Reset3(sender);
		
		rst2 = false; // Clear reset flag for Decorator WhilePlayerInRange
	}

	/// <summary>
	/// Sequence under node 2: WhileTargetNotInRange (node 4) first, then WhileTargetInRange (node
	/// 6). A decorator child returns Failure only when its check succeeded and its own child then
	/// failed, because a failed check counts as Success.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true; // Reset flag for Sequence

		#region Sequence

		SetActiveComponent(3);
		BehaveResult result;
		switch (idx3)
		{
			case 0:  // Decorator WhileTargetNotInRange
				result = Tick4(sender);
				break;
			case 1:  // Decorator WhileTargetInRange
				result = Tick6(sender);
				break;
			default:
				Reset3(sender);
				return BehaveResult.Success;
		}
		# region State Transition Check
		switch (result)
		{
			case BehaveResult.Success:
				++idx3;
				if (idx3 >= 2) { Reset3(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
		}
		# endregion
		return BehaveResult.Running;

		# endregion
	}
	
	/// <summary>
	/// Returns idx3 to 0 and resets nodes 4 and 6. This runs from Tick3 itself on finishing, and
	/// again from Reset2, where the cleared rst3 makes it a no-op.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (rst3 == false) { return; } // If Reset was already called

		idx3 = 0;
		Reset4(sender);
		Reset6(sender);
		
		rst3 = false; // Clear reset flag for Sequence
	}

	/// <summary>
	/// Decorator WhileTargetNotInRange (id 51, float parameter 25) over reference node 5, the
	/// nested tree T80. It follows the same branch rules as Tick2: its own Failure returns Success,
	/// so Tick3 goes on to node 6.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true; // Reset flag for Decorator WhileTargetNotInRange

		#region WhileTargetNotInRange

		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(51, init4, sender, string.Empty, 25.0f);
		sender.LastTickedDecorator = 51; // WhileTargetNotInRange (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick5(sender))
				{
					case BehaveResult.Success:
						Reset4(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset4(sender);
						return BehaveResult.Failure;
					default:
						init4 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick5(sender))
				{
					case BehaveResult.Success:
						Reset5(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init4 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init4 back to true, resets id 51 with float 25 through ResetAgent, and then resets the
	/// nested tree through Reset5.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (rst4 == false) { return; } // If Reset was already called

		init4 = true;
		
		sender.ResetAgent(51, sender, string.Empty, 25.0f); // WhileTargetNotInRange (Decorator)
		Reset5(sender);
		
		rst4 = false; // Clear reset flag for Decorator WhileTargetNotInRange
	}

	/// <summary>
	/// Reference node that ticks the nested tree ref5 with the sender's ActiveAgent and ActiveData
	/// rather than this tree's fields, and passes the sender on as the nested tree's sender. A
	/// finished result resets ref5 before it is returned, while Running leaves ref5 mid-run.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT80

		#region Reference BTBehaviourLibraryPetsT80

		SetActiveComponent(5);
		BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref5.Reset with the sender's agent and data, but only if Tick5 ran since the last
	/// reset.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (rst5 == false) { return; } // If Reset was already called

		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT80 (Reference)
		
		rst5 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT80
	}

	/// <summary>
	/// Decorator WhileTargetInRange (id 48, float parameter 25), the second child of node 3,
	/// wrapping sequence node 7. It is reached only after node 4 has returned Success.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true; // Reset flag for Decorator WhileTargetInRange

		#region WhileTargetInRange

		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(48, init6, sender, string.Empty, 25.0f);
		sender.LastTickedDecorator = 48; // WhileTargetInRange (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick7(sender))
				{
					case BehaveResult.Success:
						Reset6(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset6(sender);
						return BehaveResult.Failure;
					default:
						init6 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick7(sender))
				{
					case BehaveResult.Success:
						Reset7(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init6 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init6 back to true, resets id 48 with float 25, and then cascades into sequence 7.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (rst6 == false) { return; } // If Reset was already called

		init6 = true;
		
		sender.ResetAgent(48, sender, string.Empty, 25.0f); // WhileTargetInRange (Decorator)
		Reset7(sender);
		
		rst6 = false; // Clear reset flag for Decorator WhileTargetInRange
	}

	/// <summary>
	/// Sequence: WhileNotCreative (node 8), then a second sequence (node 18). Both children must
	/// end without Failure, over at least two ticks, before node 6's child succeeds.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true; // Reset flag for Sequence

		#region Sequence

		SetActiveComponent(7);
		BehaveResult result;
		switch (idx7)
		{
			case 0:  // Decorator WhileNotCreative
				result = Tick8(sender);
				break;
			case 1:  // Sequence
				result = Tick18(sender);
				break;
			default:
				Reset7(sender);
				return BehaveResult.Success;
		}
		# region State Transition Check
		switch (result)
		{
			case BehaveResult.Success:
				++idx7;
				if (idx7 >= 2) { Reset7(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
		}
		# endregion
		return BehaveResult.Running;

		# endregion
	}
	
	/// <summary>
	/// Returns idx7 to 0 and resets nodes 8 and 18.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (rst7 == false) { return; } // If Reset was already called

		idx7 = 0;
		Reset8(sender);
		Reset18(sender);
		
		rst7 = false; // Clear reset flag for Sequence
	}

	/// <summary>
	/// Decorator WhileNotCreative (id 44, float parameter 0) over sequence node 9. While it keeps
	/// returning Running, node 9 restarts each time it finishes.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true; // Reset flag for Decorator WhileNotCreative

		#region WhileNotCreative

		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(44, init8, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 44; // WhileNotCreative (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick9(sender))
				{
					case BehaveResult.Success:
						Reset8(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset8(sender);
						return BehaveResult.Failure;
					default:
						init8 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick9(sender))
				{
					case BehaveResult.Success:
						Reset9(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init8 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init8 back to true, resets id 44, and then resets sequence 9.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if (rst8 == false) { return; } // If Reset was already called

		init8 = true;
		
		sender.ResetAgent(44, sender, string.Empty, 0.0f); // WhileNotCreative (Decorator)
		Reset9(sender);
		
		rst8 = false; // Clear reset flag for Decorator WhileNotCreative
	}

	/// <summary>
	/// Sequence: WhileTargetIsLoot (node 10), then WhileTargetIsMob (node 16). The second child
	/// starts one tick after the first returns Success.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true; // Reset flag for Sequence

		#region Sequence

		SetActiveComponent(9);
		BehaveResult result;
		switch (idx9)
		{
			case 0:  // Decorator WhileTargetIsLoot
				result = Tick10(sender);
				break;
			case 1:  // Decorator WhileTargetIsMob
				result = Tick16(sender);
				break;
			default:
				Reset9(sender);
				return BehaveResult.Success;
		}
		# region State Transition Check
		switch (result)
		{
			case BehaveResult.Success:
				++idx9;
				if (idx9 >= 2) { Reset9(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
		}
		# endregion
		return BehaveResult.Running;

		# endregion
	}
	
	/// <summary>
	/// Returns idx9 to 0 and resets nodes 10 and 16.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if (rst9 == false) { return; } // If Reset was already called

		idx9 = 0;
		Reset10(sender);
		Reset16(sender);
		
		rst9 = false; // Clear reset flag for Sequence
	}

	/// <summary>
	/// Decorator WhileTargetIsLoot (id 49, float parameter 0) over sequence node 11. Node 19 uses
	/// id 49 as well. The two nodes keep separate init10 and init19 flags but share the single set
	/// of forwards that TickAgent holds for id 49.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true; // Reset flag for Decorator WhileTargetIsLoot

		#region WhileTargetIsLoot

		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(49, init10, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 49; // WhileTargetIsLoot (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick11(sender))
				{
					case BehaveResult.Success:
						Reset10(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset10(sender);
						return BehaveResult.Failure;
					default:
						init10 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick11(sender))
				{
					case BehaveResult.Success:
						Reset11(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init10 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init10 back to true and resets id 49. With a reset forward set, this reaches the same
	/// ARFWhileTargetIsLoot that Reset19 uses. It then resets sequence 11.
	/// </summary>
	private void Reset10(Tree sender)
	{
		if (rst10 == false) { return; } // If Reset was already called

		init10 = true;
		
		sender.ResetAgent(49, sender, string.Empty, 0.0f); // WhileTargetIsLoot (Decorator)
		Reset11(sender);
		
		rst10 = false; // Clear reset flag for Decorator WhileTargetIsLoot
	}

	/// <summary>
	/// Sequence: IfNotFlying (node 12), then IfFlying (node 14). Example: if the IfNotFlying check
	/// fails, node 12 reports Success and idx11 moves to 1, so the next tick tries IfFlying.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true; // Reset flag for Sequence

		#region Sequence

		SetActiveComponent(11);
		BehaveResult result;
		switch (idx11)
		{
			case 0:  // Decorator IfNotFlying
				result = Tick12(sender);
				break;
			case 1:  // Decorator IfFlying
				result = Tick14(sender);
				break;
			default:
				Reset11(sender);
				return BehaveResult.Success;
		}
		# region State Transition Check
		switch (result)
		{
			case BehaveResult.Success:
				++idx11;
				if (idx11 >= 2) { Reset11(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
		}
		# endregion
		return BehaveResult.Running;

		# endregion
	}
	
	/// <summary>
	/// Returns idx11 to 0 and resets nodes 12 and 14.
	/// </summary>
	private void Reset11(Tree sender)
	{
		if (rst11 == false) { return; } // If Reset was already called

		idx11 = 0;
		Reset12(sender);
		Reset14(sender);
		
		rst11 = false; // Clear reset flag for Sequence
	}

	/// <summary>
	/// Decorator IfNotFlying (id 35, float parameter 0) over reference node 13, the nested tree
	/// T68. If the check succeeds and T68 finishes, the decorator ends with T68's result.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true; // Reset flag for Decorator IfNotFlying

		#region IfNotFlying

		SetActiveComponent(12);
		BehaveResult result = sender.TickAgent(35, init12, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 35; // IfNotFlying (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick13(sender))
				{
					case BehaveResult.Success:
						Reset12(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset12(sender);
						return BehaveResult.Failure;
					default:
						init12 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick13(sender))
				{
					case BehaveResult.Success:
						Reset13(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init12 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init12 back to true, resets id 35, and then resets ref13 through Reset13.
	/// </summary>
	private void Reset12(Tree sender)
	{
		if (rst12 == false) { return; } // If Reset was already called

		init12 = true;
		
		sender.ResetAgent(35, sender, string.Empty, 0.0f); // IfNotFlying (Decorator)
		Reset13(sender);
		
		rst12 = false; // Clear reset flag for Decorator IfNotFlying
	}

	/// <summary>
	/// Reference node for ref13, a T68 instance, ticked with the sender's agent and data. It resets
	/// ref13 as soon as the nested tree finishes.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT68

		#region Reference BTBehaviourLibraryPetsT68

		SetActiveComponent(13);
		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref13.Reset only if Tick13 set rst13 since the last reset.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if (rst13 == false) { return; } // If Reset was already called

		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT68 (Reference)
		
		rst13 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT68
	}

	/// <summary>
	/// Decorator IfFlying (id 33, float parameter 0) over reference node 15, the nested tree T69.
	/// It runs one tick after node 12 reports Success.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true; // Reset flag for Decorator IfFlying

		#region IfFlying

		SetActiveComponent(14);
		BehaveResult result = sender.TickAgent(33, init14, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 33; // IfFlying (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick15(sender))
				{
					case BehaveResult.Success:
						Reset14(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset14(sender);
						return BehaveResult.Failure;
					default:
						init14 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset14(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick15(sender))
				{
					case BehaveResult.Success:
						Reset15(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init14 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init14 back to true, resets id 33, and then resets ref15.
	/// </summary>
	private void Reset14(Tree sender)
	{
		if (rst14 == false) { return; } // If Reset was already called

		init14 = true;
		
		sender.ResetAgent(33, sender, string.Empty, 0.0f); // IfFlying (Decorator)
		Reset15(sender);
		
		rst14 = false; // Clear reset flag for Decorator IfFlying
	}

	/// <summary>
	/// Reference node for ref15, a T69 instance. Both finished results reset it before being passed
	/// up to node 14.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT69

		#region Reference BTBehaviourLibraryPetsT69

		SetActiveComponent(15);
		BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset15(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref15.Reset only if Tick15 ran since the last reset.
	/// </summary>
	private void Reset15(Tree sender)
	{
		if (rst15 == false) { return; } // If Reset was already called

		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT69 (Reference)
		
		rst15 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT69
	}

	/// <summary>
	/// Decorator WhileTargetIsMob (id 50, float parameter 0) over reference node 17, the nested
	/// tree T79. It is the second child of sequence 9.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true; // Reset flag for Decorator WhileTargetIsMob

		#region WhileTargetIsMob

		SetActiveComponent(16);
		BehaveResult result = sender.TickAgent(50, init16, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 50; // WhileTargetIsMob (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick17(sender))
				{
					case BehaveResult.Success:
						Reset16(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset16(sender);
						return BehaveResult.Failure;
					default:
						init16 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick17(sender))
				{
					case BehaveResult.Success:
						Reset17(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init16 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init16 back to true, resets id 50, and then resets ref17.
	/// </summary>
	private void Reset16(Tree sender)
	{
		if (rst16 == false) { return; } // If Reset was already called

		init16 = true;
		
		sender.ResetAgent(50, sender, string.Empty, 0.0f); // WhileTargetIsMob (Decorator)
		Reset17(sender);
		
		rst16 = false; // Clear reset flag for Decorator WhileTargetIsMob
	}

	/// <summary>
	/// Reference node for ref17, the only T79 instance in this tree.
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT79

		#region Reference BTBehaviourLibraryPetsT79

		SetActiveComponent(17);
		BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset17(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref17.Reset only if Tick17 ran since the last reset.
	/// </summary>
	private void Reset17(Tree sender)
	{
		if (rst17 == false) { return; } // If Reset was already called

		ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT79 (Reference)
		
		rst17 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT79
	}

	/// <summary>
	/// Sequence and second child of node 7: WhileTargetIsLoot (node 19), then reference node 25
	/// (T80). The T80 step runs only after node 19 has returned Success.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true; // Reset flag for Sequence

		#region Sequence

		SetActiveComponent(18);
		BehaveResult result;
		switch (idx18)
		{
			case 0:  // Decorator WhileTargetIsLoot
				result = Tick19(sender);
				break;
			case 1:  // Reference tree BTBehaviourLibraryPetsT80
				result = Tick25(sender);
				break;
			default:
				Reset18(sender);
				return BehaveResult.Success;
		}
		# region State Transition Check
		switch (result)
		{
			case BehaveResult.Success:
				++idx18;
				if (idx18 >= 2) { Reset18(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset18(sender);
				return BehaveResult.Failure;
		}
		# endregion
		return BehaveResult.Running;

		# endregion
	}
	
	/// <summary>
	/// Returns idx18 to 0 and resets nodes 19 and 25.
	/// </summary>
	private void Reset18(Tree sender)
	{
		if (rst18 == false) { return; } // If Reset was already called

		idx18 = 0;
		Reset19(sender);
		Reset25(sender);
		
		rst18 = false; // Clear reset flag for Sequence
	}

	/// <summary>
	/// Second use of WhileTargetIsLoot (id 49), here over sequence node 20. It mirrors node 10 and
	/// its subtree, but the subtree uses its own nested tree instances ref22 and ref24.
	/// </summary>
	private BehaveResult Tick19(Tree sender)
	{
		rst19 = true; // Reset flag for Decorator WhileTargetIsLoot

		#region WhileTargetIsLoot

		SetActiveComponent(19);
		BehaveResult result = sender.TickAgent(49, init19, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 49; // WhileTargetIsLoot (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick20(sender))
				{
					case BehaveResult.Success:
						Reset19(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset19(sender);
						return BehaveResult.Failure;
					default:
						init19 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset19(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick20(sender))
				{
					case BehaveResult.Success:
						Reset20(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init19 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init19 back to true, resets id 49, and then resets sequence 20.
	/// </summary>
	private void Reset19(Tree sender)
	{
		if (rst19 == false) { return; } // If Reset was already called

		init19 = true;
		
		sender.ResetAgent(49, sender, string.Empty, 0.0f); // WhileTargetIsLoot (Decorator)
		Reset20(sender);
		
		rst19 = false; // Clear reset flag for Decorator WhileTargetIsLoot
	}

	/// <summary>
	/// Sequence: IfNotFlying (node 21), then IfFlying (node 23). The layout is the same as node 11.
	/// </summary>
	private BehaveResult Tick20(Tree sender)
	{
		rst20 = true; // Reset flag for Sequence

		#region Sequence

		SetActiveComponent(20);
		BehaveResult result;
		switch (idx20)
		{
			case 0:  // Decorator IfNotFlying
				result = Tick21(sender);
				break;
			case 1:  // Decorator IfFlying
				result = Tick23(sender);
				break;
			default:
				Reset20(sender);
				return BehaveResult.Success;
		}
		# region State Transition Check
		switch (result)
		{
			case BehaveResult.Success:
				++idx20;
				if (idx20 >= 2) { Reset20(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset20(sender);
				return BehaveResult.Failure;
		}
		# endregion
		return BehaveResult.Running;

		# endregion
	}
	
	/// <summary>
	/// Returns idx20 to 0 and resets nodes 21 and 23.
	/// </summary>
	private void Reset20(Tree sender)
	{
		if (rst20 == false) { return; } // If Reset was already called

		idx20 = 0;
		Reset21(sender);
		Reset23(sender);
		
		rst20 = false; // Clear reset flag for Sequence
	}

	/// <summary>
	/// Decorator IfNotFlying (id 35) over reference node 22, the nested tree T68. It is the second
	/// use of id 35 after node 12, and init21 keeps its own first-tick state.
	/// </summary>
	private BehaveResult Tick21(Tree sender)
	{
		rst21 = true; // Reset flag for Decorator IfNotFlying

		#region IfNotFlying

		SetActiveComponent(21);
		BehaveResult result = sender.TickAgent(35, init21, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 35; // IfNotFlying (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick22(sender))
				{
					case BehaveResult.Success:
						Reset21(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset21(sender);
						return BehaveResult.Failure;
					default:
						init21 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset21(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick22(sender))
				{
					case BehaveResult.Success:
						Reset22(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init21 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init21 back to true, resets id 35, and then resets ref22.
	/// </summary>
	private void Reset21(Tree sender)
	{
		if (rst21 == false) { return; } // If Reset was already called

		init21 = true;
		
		sender.ResetAgent(35, sender, string.Empty, 0.0f); // IfNotFlying (Decorator)
		Reset22(sender);
		
		rst21 = false; // Clear reset flag for Decorator IfNotFlying
	}

	/// <summary>
	/// ref22 is a separate T68 instance from ref13, so progress in one does not carry over to the
	/// other.
	/// </summary>
	private BehaveResult Tick22(Tree sender)
	{
		rst22 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT68

		#region Reference BTBehaviourLibraryPetsT68

		SetActiveComponent(22);
		BehaveResult result = ref22.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset22(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset22(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref22.Reset only if Tick22 ran since the last reset.
	/// </summary>
	private void Reset22(Tree sender)
	{
		if (rst22 == false) { return; } // If Reset was already called

		ref22.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT68 (Reference)
		
		rst22 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT68
	}

	/// <summary>
	/// Decorator IfFlying (id 33) over reference node 24, the T69 instance ref24.
	/// </summary>
	private BehaveResult Tick23(Tree sender)
	{
		rst23 = true; // Reset flag for Decorator IfFlying

		#region IfFlying

		SetActiveComponent(23);
		BehaveResult result = sender.TickAgent(33, init23, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 33; // IfFlying (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick24(sender))
				{
					case BehaveResult.Success:
						Reset23(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset23(sender);
						return BehaveResult.Failure;
					default:
						init23 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset23(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick24(sender))
				{
					case BehaveResult.Success:
						Reset24(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init23 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init23 back to true, resets id 33, and then resets ref24.
	/// </summary>
	private void Reset23(Tree sender)
	{
		if (rst23 == false) { return; } // If Reset was already called

		init23 = true;
		
		sender.ResetAgent(33, sender, string.Empty, 0.0f); // IfFlying (Decorator)
		Reset24(sender);
		
		rst23 = false; // Clear reset flag for Decorator IfFlying
	}

	/// <summary>
	/// Reference node for ref24, a T69 object kept apart from ref15.
	/// </summary>
	private BehaveResult Tick24(Tree sender)
	{
		rst24 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT69

		#region Reference BTBehaviourLibraryPetsT69

		SetActiveComponent(24);
		BehaveResult result = ref24.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset24(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset24(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref24.Reset only if Tick24 ran since the last reset.
	/// </summary>
	private void Reset24(Tree sender)
	{
		if (rst24 == false) { return; } // If Reset was already called

		ref24.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT69 (Reference)
		
		rst24 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT69
	}

	/// <summary>
	/// Second step of sequence 18, run only after node 19 has returned Success. It uses ref25, a
	/// T80 instance separate from ref5.
	/// </summary>
	private BehaveResult Tick25(Tree sender)
	{
		rst25 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT80

		#region Reference BTBehaviourLibraryPetsT80

		SetActiveComponent(25);
		BehaveResult result = ref25.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset25(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset25(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref25.Reset only if Tick25 ran since the last reset.
	/// </summary>
	private void Reset25(Tree sender)
	{
		if (rst25 == false) { return; } // If Reset was already called

		ref25.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT80 (Reference)
		
		rst25 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT80
	}

	/// <summary>
	/// Decorator WhilePlayerNotInRange (id 47, float parameter 25), the second child of node 1,
	/// over sequence node 27. Its Failure is reported as Success, which in Tick1 moves idx1 to 2
	/// and ends node 1 with Success on that tick.
	/// </summary>
	private BehaveResult Tick26(Tree sender)
	{
		rst26 = true; // Reset flag for Decorator WhilePlayerNotInRange

		#region WhilePlayerNotInRange

		SetActiveComponent(26);
		BehaveResult result = sender.TickAgent(47, init26, sender, string.Empty, 25.0f);
		sender.LastTickedDecorator = 47; // WhilePlayerNotInRange (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick27(sender))
				{
					case BehaveResult.Success:
						Reset26(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset26(sender);
						return BehaveResult.Failure;
					default:
						init26 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset26(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick27(sender))
				{
					case BehaveResult.Success:
						Reset27(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init26 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init26 back to true, resets id 47 with float 25, and then cascades into sequence 27.
	/// </summary>
	private void Reset26(Tree sender)
	{
		if (rst26 == false) { return; } // If Reset was already called

		init26 = true;
		
		sender.ResetAgent(47, sender, string.Empty, 25.0f); // WhilePlayerNotInRange (Decorator)
		Reset27(sender);
		
		rst26 = false; // Clear reset flag for Decorator WhilePlayerNotInRange
	}

	/// <summary>
	/// Sequence: WhilePlayerInRange with float parameter 35 (node 28), then reference node 34
	/// (T81).
	/// </summary>
	private BehaveResult Tick27(Tree sender)
	{
		rst27 = true; // Reset flag for Sequence

		#region Sequence

		SetActiveComponent(27);
		BehaveResult result;
		switch (idx27)
		{
			case 0:  // Decorator WhilePlayerInRange
				result = Tick28(sender);
				break;
			case 1:  // Reference tree BTBehaviourLibraryPetsT81
				result = Tick34(sender);
				break;
			default:
				Reset27(sender);
				return BehaveResult.Success;
		}
		# region State Transition Check
		switch (result)
		{
			case BehaveResult.Success:
				++idx27;
				if (idx27 >= 2) { Reset27(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset27(sender);
				return BehaveResult.Failure;
		}
		# endregion
		return BehaveResult.Running;

		# endregion
	}
	
	/// <summary>
	/// Returns idx27 to 0 and resets nodes 28 and 34.
	/// </summary>
	private void Reset27(Tree sender)
	{
		if (rst27 == false) { return; } // If Reset was already called

		idx27 = 0;
		Reset28(sender);
		Reset34(sender);
		
		rst27 = false; // Clear reset flag for Sequence
	}

	/// <summary>
	/// Decorator WhilePlayerInRange (id 46) again, but with float parameter 35 where node 2 passes
	/// 25. The value is held in activeFloatParameter of the tree that TickAgent runs on, for the
	/// length of that call.
	/// </summary>
	private BehaveResult Tick28(Tree sender)
	{
		rst28 = true; // Reset flag for Decorator WhilePlayerInRange

		#region WhilePlayerInRange

		SetActiveComponent(28);
		BehaveResult result = sender.TickAgent(46, init28, sender, string.Empty, 35.0f);
		sender.LastTickedDecorator = 46; // WhilePlayerInRange (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick29(sender))
				{
					case BehaveResult.Success:
						Reset28(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset28(sender);
						return BehaveResult.Failure;
					default:
						init28 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset28(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick29(sender))
				{
					case BehaveResult.Success:
						Reset29(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init28 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init28 back to true and resets id 46 with the same 35 that Tick28 used, then resets
	/// sequence 29.
	/// </summary>
	private void Reset28(Tree sender)
	{
		if (rst28 == false) { return; } // If Reset was already called

		init28 = true;
		
		sender.ResetAgent(46, sender, string.Empty, 35.0f); // WhilePlayerInRange (Decorator)
		Reset29(sender);
		
		rst28 = false; // Clear reset flag for Decorator WhilePlayerInRange
	}

	/// <summary>
	/// Sequence: IfNotFlying (node 30), then IfFlying (node 32), over nested trees T73 and T74.
	/// </summary>
	private BehaveResult Tick29(Tree sender)
	{
		rst29 = true; // Reset flag for Sequence

		#region Sequence

		SetActiveComponent(29);
		BehaveResult result;
		switch (idx29)
		{
			case 0:  // Decorator IfNotFlying
				result = Tick30(sender);
				break;
			case 1:  // Decorator IfFlying
				result = Tick32(sender);
				break;
			default:
				Reset29(sender);
				return BehaveResult.Success;
		}
		# region State Transition Check
		switch (result)
		{
			case BehaveResult.Success:
				++idx29;
				if (idx29 >= 2) { Reset29(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset29(sender);
				return BehaveResult.Failure;
		}
		# endregion
		return BehaveResult.Running;

		# endregion
	}
	
	/// <summary>
	/// Returns idx29 to 0 and resets nodes 30 and 32.
	/// </summary>
	private void Reset29(Tree sender)
	{
		if (rst29 == false) { return; } // If Reset was already called

		idx29 = 0;
		Reset30(sender);
		Reset32(sender);
		
		rst29 = false; // Clear reset flag for Sequence
	}

	/// <summary>
	/// Decorator IfNotFlying (id 35) over reference node 31, the nested tree T73.
	/// </summary>
	private BehaveResult Tick30(Tree sender)
	{
		rst30 = true; // Reset flag for Decorator IfNotFlying

		#region IfNotFlying

		SetActiveComponent(30);
		BehaveResult result = sender.TickAgent(35, init30, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 35; // IfNotFlying (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick31(sender))
				{
					case BehaveResult.Success:
						Reset30(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset30(sender);
						return BehaveResult.Failure;
					default:
						init30 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset30(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick31(sender))
				{
					case BehaveResult.Success:
						Reset31(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init30 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init30 back to true, resets id 35, and then resets ref31.
	/// </summary>
	private void Reset30(Tree sender)
	{
		if (rst30 == false) { return; } // If Reset was already called

		init30 = true;
		
		sender.ResetAgent(35, sender, string.Empty, 0.0f); // IfNotFlying (Decorator)
		Reset31(sender);
		
		rst30 = false; // Clear reset flag for Decorator IfNotFlying
	}

	/// <summary>
	/// Reference node for ref31, the only T73 instance in this tree.
	/// </summary>
	private BehaveResult Tick31(Tree sender)
	{
		rst31 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT73

		#region Reference BTBehaviourLibraryPetsT73

		SetActiveComponent(31);
		BehaveResult result = ref31.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset31(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset31(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref31.Reset only if Tick31 ran since the last reset.
	/// </summary>
	private void Reset31(Tree sender)
	{
		if (rst31 == false) { return; } // If Reset was already called

		ref31.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT73 (Reference)
		
		rst31 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT73
	}

	/// <summary>
	/// Decorator IfFlying (id 33) over reference node 33, the nested tree T74.
	/// </summary>
	private BehaveResult Tick32(Tree sender)
	{
		rst32 = true; // Reset flag for Decorator IfFlying

		#region IfFlying

		SetActiveComponent(32);
		BehaveResult result = sender.TickAgent(33, init32, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 33; // IfFlying (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick33(sender))
				{
					case BehaveResult.Success:
						Reset32(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset32(sender);
						return BehaveResult.Failure;
					default:
						init32 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset32(sender);
				return BehaveResult.Success;
			default:
				# region Child execution
				switch (Tick33(sender))
				{
					case BehaveResult.Success:
						Reset33(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init32 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init32 back to true, resets id 33, and then resets ref33.
	/// </summary>
	private void Reset32(Tree sender)
	{
		if (rst32 == false) { return; } // If Reset was already called

		init32 = true;
		
		sender.ResetAgent(33, sender, string.Empty, 0.0f); // IfFlying (Decorator)
		Reset33(sender);
		
		rst32 = false; // Clear reset flag for Decorator IfFlying
	}

	/// <summary>
	/// Reference node for ref33, the only T74 instance in this tree.
	/// </summary>
	private BehaveResult Tick33(Tree sender)
	{
		rst33 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT74

		#region Reference BTBehaviourLibraryPetsT74

		SetActiveComponent(33);
		BehaveResult result = ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset33(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset33(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref33.Reset only if Tick33 ran since the last reset.
	/// </summary>
	private void Reset33(Tree sender)
	{
		if (rst33 == false) { return; } // If Reset was already called

		ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT74 (Reference)
		
		rst33 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT74
	}

	/// <summary>
	/// Reference node for ref34 (T81), run as the second step of node 27 only after node 28 has
	/// returned Success.
	/// </summary>
	private BehaveResult Tick34(Tree sender)
	{
		rst34 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT81

		#region Reference BTBehaviourLibraryPetsT81

		SetActiveComponent(34);
		BehaveResult result = ref34.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset34(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset34(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref34.Reset only if Tick34 ran since the last reset.
	/// </summary>
	private void Reset34(Tree sender)
	{
		if (rst34 == false) { return; } // If Reset was already called

		ref34.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT81 (Reference)
		
		rst34 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT81
	}

	/// <summary>
	/// Reference node for ref35 (T70), the third and last child of the root. Its Success completes
	/// the whole tree.
	/// </summary>
	private BehaveResult Tick35(Tree sender)
	{
		rst35 = true; // Reset flag for reference tree BTBehaviourLibraryPetsT70

		#region Reference BTBehaviourLibraryPetsT70

		SetActiveComponent(35);
		BehaveResult result = ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset35(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset35(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;

		#endregion
	}
	
	/// <summary>
	/// Calls ref35.Reset only if Tick35 ran since the last reset.
	/// </summary>
	private void Reset35(Tree sender)
	{
		if (rst35 == false) { return; } // If Reset was already called

		ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData); // BTBehaviourLibraryPetsT70 (Reference)
		
		rst35 = false; // Clear reset flag for reference tree BTBehaviourLibraryPetsT70
	}

	/// <summary>
	/// Root sequence with three children: EnableBreath (node 0), WhileAlive (node 37), then
	/// reference tree T70 (node 35). Example: tick 1 runs EnableBreath, and on Success idx36
	/// becomes 1 and the tree reports Running. A failed WhileAlive check reports Success, so idx36
	/// becomes 2 and T70 runs on the next tick. When T70 succeeds idx36 reaches 3, the root resets,
	/// and Tick returns Success.
	/// </summary>
	private BehaveResult Tick36(Tree sender)
	{
		rst36 = true; // Reset flag for root Sequence

		#region Root sequence

		SetActiveComponent(36);
		BehaveResult result;
		switch (idx36)
		{
			case 0:  // Action EnableBreath
				result = Tick0(sender);
				break;
			case 1:  // Decorator WhileAlive
				result = Tick37(sender);
				break;
			case 2:  // Reference tree BTBehaviourLibraryPetsT70
				result = Tick35(sender);
				break;
			default:
				Reset36(sender);
				return BehaveResult.Success;
		}
		# region State Transition Check
		switch (result)
		{
			case BehaveResult.Success:
				++idx36;
				if (idx36 >= 3) { Reset36(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure:
				// Any child Failure resets the root, so the next Tick starts again at
				// EnableBreath.
				Reset36(sender);
				return BehaveResult.Failure;
		}
		# endregion
		return BehaveResult.Running;

		# endregion
	}
	
	/// <summary>
	/// Returns the root to its first child and resets its three children in order. Each child's rst
	/// flag skips the ones not ticked since the last reset. Reset calls this method.
	/// </summary>
	private void Reset36(Tree sender)
	{
		if (rst36 == false) { return; } // If Reset was already called

		idx36 = 0;
		Reset0(sender);
		Reset37(sender);
		Reset35(sender);
		
		rst36 = false; // Clear reset flag for root Sequence
	}

	/// <summary>
	/// Decorator WhileAlive (id 40, float parameter 0) over sequence node 1, which holds almost the
	/// whole tree. While the decorator returns Running, node 1 is reset each time it finishes, so
	/// it starts again from WhilePlayerInRange on the next tick. Once the check reports Failure,
	/// the root moves on to node 35.
	/// </summary>
	private BehaveResult Tick37(Tree sender)
	{
		rst37 = true; // Reset flag for Decorator WhileAlive

		#region WhileAlive

		SetActiveComponent(37);
		BehaveResult result = sender.TickAgent(40, init37, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 40; // WhileAlive (Decorator)
		switch (result)
		{
			case BehaveResult.Success:
				# region Child execution
				switch (Tick1(sender))
				{
					case BehaveResult.Success:
						Reset37(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset37(sender);
						return BehaveResult.Failure;
					default:
						init37 = false;
						return BehaveResult.Running;
				}
				# endregion
			case BehaveResult.Failure:
				Reset37(sender);
				return BehaveResult.Success;
			// The WhileAlive check is still Running. A finished node 1 is only restarted and the
			// decorator stays Running, so the root's idx36 remains 1.
			default:
				# region Child execution
				switch (Tick1(sender))
				{
					case BehaveResult.Success:
						Reset1(sender);	// Reset child once it has finished
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				# endregion
				init37 = false;
				return BehaveResult.Running;
		}
		# endregion
	}
	
	/// <summary>
	/// Sets init37 back to true, resets id 40 through ResetAgent, and then resets the whole node 1
	/// subtree.
	/// </summary>
	private void Reset37(Tree sender)
	{
		if (rst37 == false) { return; } // If Reset was already called

		init37 = true;
		
		sender.ResetAgent(40, sender, string.Empty, 0.0f); // WhileAlive (Decorator)
		Reset1(sender);
		
		rst37 = false; // Clear reset flag for Decorator WhileAlive
	}

	#endregion
}

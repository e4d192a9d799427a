/*
 * Runs a fixed behaviour tree. Each Tick call walks the private TickN methods from Tick0 downward,
 * keeping per-node progress in the idxN, initN and rstN fields so that a Running node resumes on
 * the next call. Leaf and decorator nodes call back into sender.TickAgent or sender.ResetAgent
 * with a numeric id. Here those methods dispatch the id to delegates installed through
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and fall back to the agent's
 * own Tick or Reset when no delegate is set. The root runs two decorator-guarded branches in
 * sequence, and each branch nests further sequences, decorators and the subtrees held in ref9,
 * ref18 and ref22. A Reset that arrives during a Tick is deferred until that Tick finishes.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryPetsT56 : Tree
{
	/// <summary>
	/// Per-call context read through the Active* properties. The float and string parameters hold
	/// the values of the TickAgent or ResetAgent call in progress. Agent and data are set only for
	/// the span of Tick or Reset.
	/// </summary>
	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	/// <summary>
	/// Stamped from Resources.Time at the start of each Tick and not cleared afterwards.
	/// </summary>
	private float lastTickTime;

	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// of the two was assigned most recently.
	/// </summary>
	private int lastTicked;

	/// <summary>
	/// True only while Tick is running Tick0. Reset checks it so that node state is not torn down
	/// in the middle of a walk.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set by a Reset that arrives while tickActive is true. Tick then carries out the deferred
	/// Reset after Tick0 returns.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// The init argument of the most recent TickAgent call. It is not cleared when the call ends,
	/// so TickInit keeps reporting it between calls.
	/// </summary>
	private bool init;

	/// <summary>
	/// Forward delegates come in threes per action id. AIF runs on a node's first tick and can end
	/// it with Failure, ATF produces the tick result, and ARF handles the reset. A null field makes
	/// TickAgent or ResetAgent use the agent itself instead.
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

	private TickForward AIFFlyRandomDir;

	private TickForward ATFFlyRandomDir;

	private ResetForward ARFFlyRandomDir;

	private TickForward AIFFlyRandomDirHorisontal;

	private TickForward ATFFlyRandomDirHorisontal;

	private ResetForward ARFFlyRandomDirHorisontal;

	private TickForward AIFLanding;

	private TickForward ATFLanding;

	private ResetForward ARFLanding;

	private TickForward AIFStopFlying;

	private TickForward ATFStopFlying;

	private ResetForward ARFStopFlying;

	private TickForward AIFGlow;

	private TickForward ATFGlow;

	private ResetForward ARFGlow;

	private TickForward AIFEnableBreath;

	private TickForward ATFEnableBreath;

	private ResetForward ARFEnableBreath;

	private TickForward AIFAttackWizard;

	private TickForward ATFAttackWizard;

	private ResetForward ARFAttackWizard;

	private TickForward AIFJump;

	private TickForward ATFJump;

	private ResetForward ARFJump;

	private TickForward AIFFly;

	private TickForward ATFFly;

	private ResetForward ARFFly;

	private TickForward AIFFacePlayer;

	private TickForward ATFFacePlayer;

	private ResetForward ARFFacePlayer;

	/// <summary>
	/// Decorator forwards with the same init, tick and reset roles as the action forwards above,
	/// keyed by the decorator ids in TickAgent, ResetAgent and the Set*Forward methods.
	/// </summary>
	private TickForward DIFDuration;

	private TickForward DTFDuration;

	private ResetForward DRFDuration;

	private TickForward DIFIfNotGrounded;

	private TickForward DTFIfNotGrounded;

	private ResetForward DRFIfNotGrounded;

	private TickForward DIFIfGrounded;

	private TickForward DTFIfGrounded;

	private ResetForward DRFIfGrounded;

	private TickForward DIFWhilePlayerInRange;

	private TickForward DTFWhilePlayerInRange;

	private ResetForward DRFWhilePlayerInRange;

	private TickForward DIFWhilePlayerNotInRange;

	private TickForward DTFWhilePlayerNotInRange;

	private ResetForward DRFWhilePlayerNotInRange;

	private TickForward DIFIfNotFlying;

	private TickForward DTFIfNotFlying;

	private ResetForward DRFIfNotFlying;

	private TickForward DIFIfFlying;

	private TickForward DTFIfFlying;

	private ResetForward DRFIfFlying;

	/// <summary>
	/// Node id of the TickN method that ran last, set by SetActiveComponent. It starts at -1 and is
	/// not cleared when a tick ends.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Dispatch id of the TickAgent or ResetAgent call in progress, and -1 outside such a call.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	/// <summary>
	/// Reset puts this value, lastTickedAction and lastTickedDecorator back to Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// Node state fields. idxN is the child a sequence node N ticks next. initN is true until node
	/// N first returns Running after its last reset, and it is passed as TickAgent's init flag.
	/// rstN records that node N was ticked, so ResetN does its work once and is then a no-op.
	/// </summary>
	private int idx0;

	private bool init1 = true;

	private bool rst0;

	private bool rst1;

	private int idx2;

	private bool init3 = true;

	private bool rst2;

	private bool rst3;

	private int idx4;

	private bool init5 = true;

	private bool init6 = true;

	private bool init7 = true;

	private bool rst4;

	private bool rst5;

	private bool rst6;

	private bool rst7;

	private bool init8 = true;

	/// <summary>
	/// Nested tree run by node 9, under decorator 47 in the first root branch.
	/// SetActiveComponent(9) exposes it as ActiveReferenceTree.
	/// </summary>
	private BTBehaviourLibraryPetsT61 ref9 = new BTBehaviourLibraryPetsT61();

	private bool rst8;

	private bool rst9;

	private int idx11;

	private bool init10 = true;

	private bool rst10;

	private bool rst11;

	private int idx13;

	private bool init12 = true;

	private bool rst12;

	private bool rst13;

	private bool init14 = true;

	private bool init15 = true;

	private bool init16 = true;

	private bool rst14;

	private bool rst15;

	private bool rst16;

	private bool rst17;

	private bool init17 = true;

	/// <summary>
	/// Nested tree run by node 18, under decorator 47 in the second root branch.
	/// </summary>
	private BTBehaviourLibraryPetsT62 ref18 = new BTBehaviourLibraryPetsT62();

	private bool rst18;

	private bool rst19;

	private int idx19;

	private bool init20 = true;

	private bool init21 = true;

	private bool rst20;

	private bool rst21;

	/// <summary>
	/// Nested tree run by node 22, under decorator 34 inside node 19's sequence.
	/// </summary>
	private BTBehaviourLibraryPetsT59 ref22 = new BTBehaviourLibraryPetsT59();

	private bool rst22;

	/// <summary>
	/// Core.Init runs before base.Init(agent). When reflectAgent is true, the agent object becomes
	/// the target of ReflectForwards for every id/name pair.
	/// </summary>
	internal BTBehaviourLibraryPetsT56(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Overload that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT56(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// Only calls Core.Init. No agent is attached and no forwards are reflected, so until forwards
	/// are set, TickAgent and ResetAgent use sender.ActiveAgent for every id.
	/// </summary>
	internal BTBehaviourLibraryPetsT56()
	{
		Core.Init();
	}

	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 3f;
		}
	}

	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}

	/// <summary>
	/// The setter also copies the value into lastTicked, which the LastTickedDecorator setter
	/// overwrites in the same way.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}

	public override string Name
	{
		get
		{
			return "ELDRIAR/PlayerInRange";
		}
	}


	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	public override bool TickInit
	{
		get
		{
			return init;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}

	public override int DataSize
	{
		get
		{
			return 817;
		}
	}

	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}

	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Always reports true, and assignments are ignored.
	/// </summary>
	public override bool Plugged
	{
		get
		{
			return true;
		}
		set
		{
		}
	}

	/// <summary>
	/// Records the node id as activeComponent. Only ids 9, 18 and 22, the nodes that run nested
	/// trees, give a non-null ActiveReferenceTree, and every other id clears it.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		case 9:
			activeReferenceTree = ref9;
			break;
		case 18:
			activeReferenceTree = ref18;
			break;
		case 22:
			activeReferenceTree = ref22;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Runs one evaluation. Agent, data and the time stamp are published before Tick0, so nested
	/// steps can read them through ActiveAgent and ActiveData, and they are cleared afterwards. A
	/// Reset requested while tickActive was true is replayed here with this call's arguments once
	/// the flag has dropped.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// While a tick is under way, the reset is only recorded in resetRequest and Tick performs it
	/// afterwards. Otherwise Reset0 cascades through every node ticked since its last reset, with
	/// agent and data published for the ResetN steps that read sender.ActiveAgent and
	/// sender.ActiveData.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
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
	/// Dispatches one leaf or decorator id. On a first tick (init true), the init forward runs
	/// first, and a Failure from it ends the call with Failure. Any other init result lets the tick
	/// forward run in the same call. With no tick forward, the result comes from
	/// sender.ActiveAgent.Tick(sender). Unknown ids log an error and fail. For example, when Tick6
	/// sends id 23 with init true, AIFStartAnimation (if set) runs first; if it returns Running,
	/// ATFStartAnimation then supplies the result.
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
		case 25:
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 23:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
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
		case 29:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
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
		case 30:
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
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
		case 13:
			if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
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
		case 14:
			if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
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
		case 17:
			if (init && AIFLanding != null && AIFLanding(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFLanding != null)
			{
				result = ATFLanding(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26:
			if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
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
		case 15:
			if (init && AIFGlow != null && AIFGlow(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFGlow != null)
			{
				result = ATFGlow(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 9:
			if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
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
		case 4:
			if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFAttackWizard != null)
			{
				result = ATFAttackWizard(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 16:
			if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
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
		case 12:
			if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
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
		case 11:
			if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure)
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
		case 32:
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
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
		case 36:
			if (init && DIFIfNotGrounded != null && DIFIfNotGrounded(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFIfNotGrounded != null)
			{
				result = DTFIfNotGrounded(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 34:
			if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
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
		case 46:
			if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure)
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
		case 47:
			if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure)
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
		case 35:
			if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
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
		case 33:
			if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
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
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Calls the matching reset forward when one is set and returns at once. When none is set, and
	/// also for ids not listed, the agent's own Reset(sender) runs instead. Unlike TickAgent, an
	/// unknown id is not logged.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 25:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 23:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 29:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 30:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 13:
			if (ARFFlyRandomDir != null)
			{
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 14:
			if (ARFFlyRandomDirHorisontal != null)
			{
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
		case 17:
			if (ARFLanding != null)
			{
				ARFLanding(sender);
				activeID = -1;
				return;
			}
			break;
		case 26:
			if (ARFStopFlying != null)
			{
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 15:
			if (ARFGlow != null)
			{
				ARFGlow(sender);
				activeID = -1;
				return;
			}
			break;
		case 9:
			if (ARFEnableBreath != null)
			{
				ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
			break;
		case 4:
			if (ARFAttackWizard != null)
			{
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
			break;
		case 16:
			if (ARFJump != null)
			{
				ARFJump(sender);
				activeID = -1;
				return;
			}
			break;
		case 12:
			if (ARFFly != null)
			{
				ARFFly(sender);
				activeID = -1;
				return;
			}
			break;
		case 11:
			if (ARFFacePlayer != null)
			{
				ARFFacePlayer(sender);
				activeID = -1;
				return;
			}
			break;
		case 32:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 36:
			if (DRFIfNotGrounded != null)
			{
				DRFIfNotGrounded(sender);
				activeID = -1;
				return;
			}
			break;
		case 34:
			if (DRFIfGrounded != null)
			{
				DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
			break;
		case 46:
			if (DRFWhilePlayerInRange != null)
			{
				DRFWhilePlayerInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 47:
			if (DRFWhilePlayerNotInRange != null)
			{
				DRFWhilePlayerNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 35:
			if (DRFIfNotFlying != null)
			{
				DRFIfNotFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 33:
			if (DRFIfFlying != null)
			{
				DRFIfFlying(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Installs the init forward for a dispatch id and returns true. Ids this tree does not
	/// dispatch return false and change nothing. Passing null removes the first-tick step for that
	/// id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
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
		case 13:
			AIFFlyRandomDir = init;
			break;
		case 14:
			AIFFlyRandomDirHorisontal = init;
			break;
		case 17:
			AIFLanding = init;
			break;
		case 26:
			AIFStopFlying = init;
			break;
		case 15:
			AIFGlow = init;
			break;
		case 9:
			AIFEnableBreath = init;
			break;
		case 4:
			AIFAttackWizard = init;
			break;
		case 16:
			AIFJump = init;
			break;
		case 12:
			AIFFly = init;
			break;
		case 11:
			AIFFacePlayer = init;
			break;
		case 32:
			DIFDuration = init;
			break;
		case 36:
			DIFIfNotGrounded = init;
			break;
		case 34:
			DIFIfGrounded = init;
			break;
		case 46:
			DIFWhilePlayerInRange = init;
			break;
		case 47:
			DIFWhilePlayerNotInRange = init;
			break;
		case 35:
			DIFIfNotFlying = init;
			break;
		case 33:
			DIFIfFlying = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id table as SetInitForward. A null tick forward makes TickAgent use
	/// sender.ActiveAgent.Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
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
		case 13:
			ATFFlyRandomDir = tick;
			break;
		case 14:
			ATFFlyRandomDirHorisontal = tick;
			break;
		case 17:
			ATFLanding = tick;
			break;
		case 26:
			ATFStopFlying = tick;
			break;
		case 15:
			ATFGlow = tick;
			break;
		case 9:
			ATFEnableBreath = tick;
			break;
		case 4:
			ATFAttackWizard = tick;
			break;
		case 16:
			ATFJump = tick;
			break;
		case 12:
			ATFFly = tick;
			break;
		case 11:
			ATFFacePlayer = tick;
			break;
		case 32:
			DTFDuration = tick;
			break;
		case 36:
			DTFIfNotGrounded = tick;
			break;
		case 34:
			DTFIfGrounded = tick;
			break;
		case 46:
			DTFWhilePlayerInRange = tick;
			break;
		case 47:
			DTFWhilePlayerNotInRange = tick;
			break;
		case 35:
			DTFIfNotFlying = tick;
			break;
		case 33:
			DTFIfFlying = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id table again. A null reset forward makes ResetAgent use
	/// sender.ActiveAgent.Reset for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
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
		case 13:
			ARFFlyRandomDir = reset;
			break;
		case 14:
			ARFFlyRandomDirHorisontal = reset;
			break;
		case 17:
			ARFLanding = reset;
			break;
		case 26:
			ARFStopFlying = reset;
			break;
		case 15:
			ARFGlow = reset;
			break;
		case 9:
			ARFEnableBreath = reset;
			break;
		case 4:
			ARFAttackWizard = reset;
			break;
		case 16:
			ARFJump = reset;
			break;
		case 12:
			ARFFly = reset;
			break;
		case 11:
			ARFFacePlayer = reset;
			break;
		case 32:
			DRFDuration = reset;
			break;
		case 36:
			DRFIfNotGrounded = reset;
			break;
		case 34:
			DRFIfGrounded = reset;
			break;
		case 46:
			DRFWhilePlayerInRange = reset;
			break;
		case 47:
			DRFWhilePlayerNotInRange = reset;
			break;
		case 35:
			DRFIfNotFlying = reset;
			break;
		case 33:
			DRFIfFlying = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each of the 21 dispatch ids, one per forward triple, with a name string and passes
	/// them to the three-argument overload. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 25, "StopAction");
			ReflectForwards(target, 23, "StartAnimationAction");
			ReflectForwards(target, 29, "WaitAction");
			ReflectForwards(target, 30, "WalkRandomDirAction");
			ReflectForwards(target, 13, "FlyRandomDirAction");
			ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 17, "LandingAction");
			ReflectForwards(target, 26, "StopFlyingAction");
			ReflectForwards(target, 15, "GlowAction");
			ReflectForwards(target, 9, "EnableBreathAction");
			ReflectForwards(target, 4, "AttackWizardAction");
			ReflectForwards(target, 16, "JumpAction");
			ReflectForwards(target, 12, "FlyAction");
			ReflectForwards(target, 11, "FacePlayerAction");
			ReflectForwards(target, 32, "DurationDecorator");
			ReflectForwards(target, 36, "IfNotGroundedDecorator");
			ReflectForwards(target, 34, "IfGroundedDecorator");
			ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
			ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
			ReflectForwards(target, 35, "IfNotFlyingDecorator");
			ReflectForwards(target, 33, "IfFlyingDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 63 forward fields by reference to Resources.ClearDelegate, together with
	/// target, so the helper can overwrite the field in place.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref AIFLanding, target);
		Resources.ClearDelegate(ref ATFLanding, target);
		Resources.ClearDelegate(ref ARFLanding, target);
		Resources.ClearDelegate(ref AIFStopFlying, target);
		Resources.ClearDelegate(ref ATFStopFlying, target);
		Resources.ClearDelegate(ref ARFStopFlying, target);
		Resources.ClearDelegate(ref AIFGlow, target);
		Resources.ClearDelegate(ref ATFGlow, target);
		Resources.ClearDelegate(ref ARFGlow, target);
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		Resources.ClearDelegate(ref AIFJump, target);
		Resources.ClearDelegate(ref ATFJump, target);
		Resources.ClearDelegate(ref ARFJump, target);
		Resources.ClearDelegate(ref AIFFly, target);
		Resources.ClearDelegate(ref ATFFly, target);
		Resources.ClearDelegate(ref ARFFly, target);
		Resources.ClearDelegate(ref AIFFacePlayer, target);
		Resources.ClearDelegate(ref ATFFacePlayer, target);
		Resources.ClearDelegate(ref ARFFacePlayer, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfNotGrounded, target);
		Resources.ClearDelegate(ref DTFIfNotGrounded, target);
		Resources.ClearDelegate(ref DRFIfNotGrounded, target);
		Resources.ClearDelegate(ref DIFIfGrounded, target);
		Resources.ClearDelegate(ref DTFIfGrounded, target);
		Resources.ClearDelegate(ref DRFIfGrounded, target);
		Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Resources.ClearDelegate(ref DIFIfFlying, target);
		Resources.ClearDelegate(ref DTFIfFlying, target);
		Resources.ClearDelegate(ref DRFIfFlying, target);
	}

	/// <summary>
	/// Root sequence: index 0 runs node 1 and index 1 runs node 10. It advances at most one child
	/// per call. For example, if Tick1 succeeds, idx0 becomes 1 and the call returns Running. On
	/// the next call Tick10 succeeds, idx0 becomes 2, Reset0 runs and Success is returned, so the
	/// following call starts again at node 1. Failure in either branch resets the whole tree and
	/// fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult behaveResult = BehaveResult.Success;
		switch (idx0)
		{
		case 0:
			behaveResult = Tick1(sender);
			break;
		case 1:
			behaveResult = Tick10(sender);
			break;
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// rst0 guards the cascade, so resetting a tree that was never ticked does nothing. Each child
	/// reset is guarded by its own flag in the same way.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset10(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Decorator node for id 35 wrapping node 2. If the decorator succeeds, the child is ticked and
	/// its finished result is passed up. If the decorator fails, the child is skipped and Success
	/// is reported, so the root sequence moves on instead of failing. If the decorator is Running,
	/// the child is still ticked.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult behaveResult = sender.TickAgent(35, init1, sender, string.Empty, 0f);
		// Set after the dispatch returns, so during the TickAgent call LastTickedDecorator still
		// shows the previous value.
		sender.LastTickedDecorator = 35;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick2(sender))
			{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				// init1 becomes false only once the node is Running, so the next call passes init
				// false and TickAgent skips the init forward.
				init1 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		default:
			// When the decorator is Running, a finished child is reset but the decorator node is
			// not. The child restarts on the next call while init1 stays false.
			switch (Tick2(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset2(sender);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init1 so the next tick is a fresh start, and resets the decorator through
	/// ResetAgent with the same parameters it was ticked with. It then resets the child.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (rst1)
		{
			init1 = true;
			sender.ResetAgent(35, sender, string.Empty, 0f);
			Reset2(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Two-child sequence of node 3 (decorator 46) and then node 8 (decorator 47). After node 3
	/// succeeds it returns Running, and node 8 runs on the next call.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult = BehaveResult.Success;
		switch (idx2)
		{
		case 0:
			behaveResult = Tick3(sender);
			break;
		case 1:
			behaveResult = Tick8(sender);
			break;
		default:
			Reset2(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx2++;
			if (idx2 >= 2)
			{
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

	private void Reset2(Tree sender)
	{
		if (rst2)
		{
			idx2 = 0;
			Reset3(sender);
			Reset8(sender);
			rst2 = false;
		}
	}

	/// <summary>
	/// Decorator 46 with float parameter 6, guarding the three-step sequence in node 4. It uses the
	/// same Success, Failure and Running handling as Tick1.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult behaveResult = sender.TickAgent(46, init3, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 46;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick4(sender))
			{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			default:
				init3 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;
		default:
			switch (Tick4(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset4(sender);
				break;
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset3(Tree sender)
	{
		if (rst3)
		{
			init3 = true;
			sender.ResetAgent(46, sender, string.Empty, 6f);
			Reset4(sender);
			rst3 = false;
		}
	}

	/// <summary>
	/// Three-child sequence that chains its children within one call. After a child succeeds and
	/// idx4 becomes 1 or 2, it calls itself to tick the next child immediately. If all three
	/// succeed, one call goes Tick5, idx4 1, Tick6, idx4 2, Tick7, idx4 3, then Reset4 and Success.
	/// If Tick6 returns Running, idx4 stays 1 and the next call resumes at Tick6.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult behaveResult = BehaveResult.Success;
		switch (idx4)
		{
		case 0:
			behaveResult = Tick5(sender);
			break;
		case 1:
			behaveResult = Tick6(sender);
			break;
		case 2:
			behaveResult = Tick7(sender);
			break;
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx4++;
			if (idx4 >= 3)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			switch (idx4 - 1)
			{
			case 0:
				return Tick4(sender);
			case 1:
				return Tick4(sender);
			default:
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets all three children whichever of them ran. Each ResetN is a no-op unless its own rst
	/// flag is set.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (rst4)
		{
			idx4 = 0;
			Reset5(sender);
			Reset6(sender);
			Reset7(sender);
			rst4 = false;
		}
	}

	/// <summary>
	/// Leaf node for action id 25 with empty parameters. A finished result resets the leaf, which
	/// also sends ResetAgent for id 25.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult behaveResult = sender.TickAgent(25, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 25;
		// Running gives init5 false, so the action continues without its init step. Success or
		// Failure gives true, so the next visit is a fresh start.
		init5 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (rst5)
		{
			init5 = true;
			sender.ResetAgent(25, sender, string.Empty, 0f);
			rst5 = false;
		}
	}

	/// <summary>
	/// Action id 23 with the string "Idle down". The same string is passed again in Reset6, so the
	/// reset sees the tick's parameters.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult behaveResult = sender.TickAgent(23, init6, sender, "Idle down", 0f);
		sender.LastTickedAction = 23;
		init6 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if (rst6)
		{
			init6 = true;
			sender.ResetAgent(23, sender, "Idle down", 0f);
			rst6 = false;
		}
	}

	/// <summary>
	/// Action id 11, the last step of node 4. Its Success completes that sequence.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult behaveResult = sender.TickAgent(11, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
		init7 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if (rst7)
		{
			init7 = true;
			sender.ResetAgent(11, sender, string.Empty, 0f);
			rst7 = false;
		}
	}

	/// <summary>
	/// Decorator 47 with float 6, guarding the nested tree in ref9. It uses the same decorator
	/// handling as Tick1.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult behaveResult = sender.TickAgent(47, init8, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 47;
		switch (behaveResult)
		{
		case BehaveResult.Success:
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
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Success;
		default:
			switch (Tick9(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset9(sender);
				break;
			}
			init8 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset8(Tree sender)
	{
		if (rst8)
		{
			init8 = true;
			sender.ResetAgent(47, sender, string.Empty, 6f);
			Reset9(sender);
			rst8 = false;
		}
	}

	/// <summary>
	/// Runs the nested tree with the agent and data read from sender. On Success or Failure that
	/// tree is reset before the result is returned.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult behaveResult = ((Tree)ref9).Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (behaveResult)
		{
		case BehaveResult.Success:
			Reset9(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// rst9 stops the nested tree from being reset twice when both Tick9 and a parent cascade reach
	/// it.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if (rst9)
		{
			((Tree)ref9).Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst9 = false;
		}
	}

	/// <summary>
	/// Decorator 33 wrapping the second root branch, node 11. A failing decorator becomes Success,
	/// so the root sequence completes without running this branch.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult behaveResult = sender.TickAgent(33, init10, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 33;
		switch (behaveResult)
		{
		case BehaveResult.Success:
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
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Success;
		default:
			switch (Tick11(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset11(sender);
				break;
			}
			init10 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset10(Tree sender)
	{
		if (rst10)
		{
			init10 = true;
			sender.ResetAgent(33, sender, string.Empty, 0f);
			Reset11(sender);
			rst10 = false;
		}
	}

	/// <summary>
	/// Two-child sequence of node 12 (decorator 46) and then node 17 (decorator 47), advancing one
	/// child per call.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult behaveResult = BehaveResult.Success;
		switch (idx11)
		{
		case 0:
			behaveResult = Tick12(sender);
			break;
		case 1:
			behaveResult = Tick17(sender);
			break;
		default:
			Reset11(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx11++;
			if (idx11 >= 2)
			{
				Reset11(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset11(Tree sender)
	{
		if (rst11)
		{
			idx11 = 0;
			Reset12(sender);
			Reset17(sender);
			rst11 = false;
		}
	}

	/// <summary>
	/// Decorator 46 with float 6 over node 19. While it is Running, a finished node 19 is reset so
	/// that its two-step sequence starts over.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult behaveResult = sender.TickAgent(46, init12, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 46;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick19(sender))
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
		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Success;
		default:
			switch (Tick19(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset19(sender);
				break;
			}
			init12 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset12(Tree sender)
	{
		if (rst12)
		{
			init12 = true;
			sender.ResetAgent(46, sender, string.Empty, 6f);
			Reset19(sender);
			rst12 = false;
		}
	}

	/// <summary>
	/// Three-step chained sequence built like Tick4 (ids 25, 23, 11), except that id 23 gets "Fly
	/// in place". It is reached only through node 21.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult behaveResult = BehaveResult.Success;
		switch (idx13)
		{
		case 0:
			behaveResult = Tick14(sender);
			break;
		case 1:
			behaveResult = Tick15(sender);
			break;
		case 2:
			behaveResult = Tick16(sender);
			break;
		default:
			Reset13(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			// Same chaining as Tick4: idx13 values 1 and 2 tick the next child in this call, and 3
			// ends the sequence with Success.
			idx13++;
			if (idx13 >= 3)
			{
				Reset13(sender);
				return BehaveResult.Success;
			}
			switch (idx13 - 1)
			{
			case 0:
				return Tick13(sender);
			case 1:
				return Tick13(sender);
			default:
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset13(Tree sender)
	{
		if (rst13)
		{
			idx13 = 0;
			Reset14(sender);
			Reset15(sender);
			Reset16(sender);
			rst13 = false;
		}
	}

	/// <summary>
	/// Action id 25 in the second branch. Its init flag follows the same Running rule as Tick5.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult behaveResult = sender.TickAgent(25, init14, sender, string.Empty, 0f);
		sender.LastTickedAction = 25;
		init14 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset14(Tree sender)
	{
		if (rst14)
		{
			init14 = true;
			sender.ResetAgent(25, sender, string.Empty, 0f);
			rst14 = false;
		}
	}

	/// <summary>
	/// Action id 23 with "Fly in place", which is passed on both tick and reset.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult behaveResult = sender.TickAgent(23, init15, sender, "Fly in place", 0f);
		sender.LastTickedAction = 23;
		init15 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset15(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset15(Tree sender)
	{
		if (rst15)
		{
			init15 = true;
			sender.ResetAgent(23, sender, "Fly in place", 0f);
			rst15 = false;
		}
	}

	/// <summary>
	/// Action id 11, whose Success completes node 13.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult behaveResult = sender.TickAgent(11, init16, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
		init16 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset16(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset16(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset16(Tree sender)
	{
		if (rst16)
		{
			init16 = true;
			sender.ResetAgent(11, sender, string.Empty, 0f);
			rst16 = false;
		}
	}

	/// <summary>
	/// Decorator 47 with float 6 over the nested tree in ref18.
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult behaveResult = sender.TickAgent(47, init17, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 47;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick18(sender))
			{
			case BehaveResult.Success:
				Reset17(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
			default:
				init17 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset17(sender);
			return BehaveResult.Success;
		default:
			switch (Tick18(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset18(sender);
				break;
			}
			init17 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset17(Tree sender)
	{
		if (rst17)
		{
			init17 = true;
			sender.ResetAgent(47, sender, string.Empty, 6f);
			Reset18(sender);
			rst17 = false;
		}
	}

	/// <summary>
	/// Runs ref18 with sender's agent and data, resetting it when it finishes.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult behaveResult = ((Tree)ref18).Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (behaveResult)
		{
		case BehaveResult.Success:
			Reset18(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset18(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset18(Tree sender)
	{
		if (rst18)
		{
			((Tree)ref18).Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst18 = false;
		}
	}

	/// <summary>
	/// Two-child sequence whose first child is node 21 and second is node 20. The order does not
	/// follow node numbers, so the decorator 36 branch runs first and the decorator 34 branch runs
	/// on a later call.
	/// </summary>
	private BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		BehaveResult behaveResult = BehaveResult.Success;
		switch (idx19)
		{
		case 0:
			behaveResult = Tick21(sender);
			break;
		case 1:
			behaveResult = Tick20(sender);
			break;
		default:
			Reset19(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx19++;
			if (idx19 >= 2)
			{
				Reset19(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset19(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets in the same order the sequence ticks its children: node 21, then node 20.
	/// </summary>
	private void Reset19(Tree sender)
	{
		if (rst19)
		{
			idx19 = 0;
			Reset21(sender);
			Reset20(sender);
			rst19 = false;
		}
	}

	/// <summary>
	/// Decorator 34 over the nested tree in ref22. If the decorator fails, this step succeeds and
	/// node 19 completes.
	/// </summary>
	private BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);
		BehaveResult behaveResult = sender.TickAgent(34, init20, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 34;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick22(sender))
			{
			case BehaveResult.Success:
				Reset20(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset20(sender);
				return BehaveResult.Failure;
			default:
				init20 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset20(sender);
			return BehaveResult.Success;
		default:
			switch (Tick22(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset22(sender);
				break;
			}
			init20 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset20(Tree sender)
	{
		if (rst20)
		{
			init20 = true;
			sender.ResetAgent(34, sender, string.Empty, 0f);
			Reset22(sender);
			rst20 = false;
		}
	}

	/// <summary>
	/// Decorator 36 over the three-step sequence in node 13. If it fails, the step succeeds and
	/// node 19 moves on to node 20 on the next call.
	/// </summary>
	private BehaveResult Tick21(Tree sender)
	{
		rst21 = true;
		SetActiveComponent(21);
		BehaveResult behaveResult = sender.TickAgent(36, init21, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 36;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick13(sender))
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
		case BehaveResult.Failure:
			Reset21(sender);
			return BehaveResult.Success;
		default:
			switch (Tick13(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset13(sender);
				break;
			}
			init21 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset21(Tree sender)
	{
		if (rst21)
		{
			init21 = true;
			sender.ResetAgent(36, sender, string.Empty, 0f);
			Reset13(sender);
			rst21 = false;
		}
	}

	/// <summary>
	/// Runs ref22 with sender's agent and data, resetting it on Success or Failure.
	/// </summary>
	private BehaveResult Tick22(Tree sender)
	{
		rst22 = true;
		SetActiveComponent(22);
		BehaveResult behaveResult = ((Tree)ref22).Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (behaveResult)
		{
		case BehaveResult.Success:
			Reset22(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset22(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// rst22 ensures that Tick22 and the Reset20 cascade reset ref22 only once.
	/// </summary>
	private void Reset22(Tree sender)
	{
		if (rst22)
		{
			((Tree)ref22).Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst22 = false;
		}
	}
}

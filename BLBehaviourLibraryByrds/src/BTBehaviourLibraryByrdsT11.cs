/*
 * Runs an agent's behaviour tree, a fixed hierarchy of sequences, decorators, actions and nested
 * reference trees, one step per call to Tick. Tick stores the agent, data and time, walks the node
 * methods from Tick0 downward, then clears that context. Each node calls TickAgent or ResetAgent
 * on the sender tree with a numeric id. Those calls dispatch to delegates registered for that id
 * through SetInitForward, SetTickForward, SetResetForward or ReflectForwards, or else to the
 * sender's agent. The idx, init and rst fields keep node progress between calls, so a Running node
 * resumes on the next Tick and Reset rewinds only nodes that have run.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryByrdsT11 : Tree 
{
	/// <summary>
	/// Float parameter of the id currently inside TickAgent or ResetAgent; forwards read it through
	/// ActiveFloatParameter, and TickAgent sets it back to 0 when it finishes.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data of the Tick or Reset in progress; both are null between calls, and nodes pass
	/// sender.ActiveAgent and sender.ActiveData on to the nested reference trees.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Reference tree of the node last entered through SetActiveComponent, or null when that node
	/// is not a reference node; it is not cleared when Tick returns.
	/// </summary>
	private Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time read at the start of the most recent Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Numeric id last written through LastTickedAction or LastTickedDecorator, whichever setter
	/// ran last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it to defer itself until the tick ends.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick; Tick runs the deferred Reset once Tick0 returns, and
	/// Reset clears the flag.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag passed to the current TickAgent call, exposed as TickInit so forwards can tell a
	/// first tick from a continuing one.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each action id has three forwards: AIF runs on a node's first tick and can fail it early,
	/// ATF replaces the agent's tick, and ARF replaces the agent's reset. A null forward means
	/// TickAgent or ResetAgent falls back to sender.ActiveAgent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	/// <summary>
	/// Decorator ids use the same three-delegate pattern with a D prefix instead of A; TickAgent
	/// and ResetAgent treat both kinds identically.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfGrounded;
	private TickForward DTFIfGrounded;
	private ResetForward DRFIfGrounded;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFIfNotFlying;
	private TickForward DTFIfNotFlying;
	private ResetForward DRFIfNotFlying;
	private TickForward DIFIfFlying;
	private TickForward DTFIfFlying;
	private ResetForward DRFIfFlying;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	/// <summary>
	/// Sequence cursors: idxN is the child index that sequence node N will tick next. It goes back
	/// to 0 when the sequence finishes, fails or is reset.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN is set when node N ticks and cleared by ResetN. A reset therefore reaches only nodes
	/// that have run since their last reset, and ResetAgent is never called for a node that was not
	/// ticked.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private int idx12;
	private bool rst12;
	private bool rst13;
	private bool rst14;
	private bool rst15;
	private bool rst16;

	/// <summary>
	/// -1 until the first node is entered; afterwards it holds the index of the last node entered
	/// and keeps it after Tick returns.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// -1 outside TickAgent and ResetAgent; inside them it holds the id being dispatched, readable
	/// by forwards through ActiveID.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
	/// <summary>
	/// initN stays true until node N's decorator or action has been ticked once without finishing.
	/// It is passed to TickAgent so the init forward runs only at the start of a run, and ResetN
	/// sets it back to true.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	/// <summary>
	/// Nested trees built with their parameterless constructors; nodes 6, 8, 15 and 16 tick them,
	/// passing on the same sender together with sender's agent and data.
	/// </summary>
	private BTBehaviourLibraryByrdsT13 ref6 = new BTBehaviourLibraryByrdsT13();
	private bool init7 = true;
	private BTBehaviourLibraryByrdsT14 ref8 = new BTBehaviourLibraryByrdsT14();
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init13 = true;
	private bool init14 = true;
	private BTBehaviourLibraryByrdsT12 ref15 = new BTBehaviourLibraryByrdsT12();
	private BTBehaviourLibraryByrdsT0 ref16 = new BTBehaviourLibraryByrdsT0();

	/// <summary>
	/// Binds the agent through the base class and, when reflectAgent is true, looks up forwards on
	/// the agent object.
	/// </summary>
	internal BTBehaviourLibraryByrdsT11(IAgent agent, bool reflectAgent) 
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent) 
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as passing true for reflectAgent.
	/// </summary>
	internal BTBehaviourLibraryByrdsT11(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Creates a tree with no agent bound and no forwards; until forwards are set, every TickAgent
	/// call falls through to sender.ActiveAgent.
	/// </summary>
	internal BTBehaviourLibraryByrdsT11()
	{
		Core.Init();
	}

	public override Type LibraryActions 
	{
		get { return typeof(BLBehaviourLibraryByrds.ActionType); }
	}

	public override bool TickActive 
	{
		get { return tickActive; }
	}

	public override int ActiveContext 
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryByrds.ContextType)value; }
	}

	public override float Frequency 
	{
		get { return 10f; }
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
		get { return (int)lastTickedAction; }
		// Also stores the id in lastTicked, so LastTicked reports whichever of action or decorator
		// was written most recently.
		set { lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value; lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator 
	{
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}

	public override float LastTickTime 
	{
		get { return lastTickTime; }
	}

	public override string Name 
	{
		get { return "FLYING/RavenBehaviour"; }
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

	public override int DataSize 
	{
		get { return 420; }
	}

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
		set { }
	}

	/// <summary>
	/// Records which node is executing. Component numbers are node indices, not agent ids:
	/// component 6 is the node ticking ref6, while id 6 in TickAgent is the action served by the
	/// Fly forwards. Only the four reference nodes set ActiveReferenceTree; every other node sets
	/// it to null.
	/// </summary>
	private void SetActiveComponent (int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 6:
				activeReferenceTree = ref6;
				break;
			case 8:
				activeReferenceTree = ref8;
				break;
			case 15:
				activeReferenceTree = ref15;
				break;
			case 16:
				activeReferenceTree = ref16;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Entry point for one step: it stores agent, data and time, runs the root node, then clears
	/// the per-call context before returning the root's result.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// Nodes below receive the caller's sender, not this, so their TickAgent and ResetAgent
		// calls go to whatever tree sender is.
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that arrived during Tick0 was only flagged. It runs here, after tickActive is
		// false, so the tree is never rewound while a node method is still on the stack.
		if (resetRequest) 
		{
			Reset (agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Rewinds every node that has run and clears the last ticked action, decorator and context.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data)
	{
		if (tickActive) 
		{
			// If we're in the middle of ticking when we get called to reset:
			// schedule a reset for after this current tick
			resetRequest = true;
			return;
		}
		// Reached outside a tick, so any pending request is cleared before the rewind.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 cascades down through every ResetN; nested reference trees are reset through
		// their own Reset with sender's agent and data.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Forgets the last ticked action, decorator and context, so these properties report
		// Unknown until the next tick sets them.
		lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one decorator or action by id. On the first tick, an init forward that returns Failure
	/// fails the node without ticking. Otherwise the result comes from the tick forward or, if
	/// there is none, from sender.ActiveAgent.Tick(sender). An init forward returning Success or
	/// Running does not end the call. Example: id 13 with init true, AIFStop returning Success and
	/// ATFStop returning Running gives Running.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13:
				// The same three-way test repeats for every case below; only the delegate fields
				// differ.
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
					// Node methods call sender.TickAgent and pass sender as the argument, so here
					// the argument is this tree, and the id and parameters set above can be read
					// through its Active properties.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 15:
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
			case 12:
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
			case 16:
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
			case 14:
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
			case 7:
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
			case 5:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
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
			case 4:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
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
			case 9:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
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
			case 1:
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFAdjustExperience != null) 
				{
					result = ATFAdjustExperience(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 3:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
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
			case 6:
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
			// Decorator ids follow, with the same order of init, tick and fallback as actions.
			case 18:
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
			case 20:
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
			case 23:
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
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
			case 28:
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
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
			case 21:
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
			case 19:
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
			case 22:
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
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
			case 27:
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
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
			// Ids without a case are logged and fail the node.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Cleared after every id, so the Active properties read -1, empty and 0 between calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Resets one decorator or action by id. A registered reset forward replaces the agent's reset
	/// and returns early. Otherwise, and also for any id without a case,
	/// sender.ActiveAgent.Reset(sender) runs. Unknown ids are not logged here.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) 
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13:
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 15:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 12:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 16:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			case 14:
				if (ARFStopFlying != null)
				{
					ARFStopFlying(sender);
					activeID = -1;
					return;
				}
				break;
			case 7:
				if (ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			case 5:
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 4:
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			case 9:
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			case 1:
				if (ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			case 3:
				if (ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			case 6:
				if (ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;
			case 18:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			case 20:
				if (DRFIfGrounded != null)
				{
					DRFIfGrounded(sender);
					activeID = -1;
					return;
				}
				break;
			case 23:
				if (DRFWhileAlive != null)
				{
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;
			case 28:
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 21:
				if (DRFIfNotFlying != null)
				{
					DRFIfNotFlying(sender);
					activeID = -1;
					return;
				}
				break;
			case 19:
				if (DRFIfFlying != null)
				{
					DRFIfFlying(sender);
					activeID = -1;
					return;
				}
				break;
			case 22:
				if (DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;
			case 27:
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
		}
		// Fallback for ids that have no reset forward and for ids that have no case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores or replaces the init forward for an id, and passing null removes it. Returns false
	/// and stores nothing when the id is not one of the twenty listed.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init)
	{
		switch (id)
		{
			case 13:
				AIFStop = init;
				break;
			case 15:
				AIFWait = init;
				break;
			case 12:
				AIFStartAnimation = init;
				break;
			case 16:
				AIFWalkRandomDir = init;
				break;
			case 14:
				AIFStopFlying = init;
				break;
			case 7:
				AIFFlyRandomDir = init;
				break;
			case 5:
				AIFEvadeTarget = init;
				break;
			case 4:
				AIFDieEffect = init;
				break;
			case 9:
				AIFNotifyDeath = init;
				break;
			case 1:
				AIFAdjustExperience = init;
				break;
			case 3:
				AIFDestroy = init;
				break;
			case 6:
				AIFFly = init;
				break;
			case 18:
				DIFDuration = init;
				break;
			case 20:
				DIFIfGrounded = init;
				break;
			case 23:
				DIFWhileAlive = init;
				break;
			case 28:
				DIFWhileTargetNotInRange = init;
				break;
			case 21:
				DIFIfNotFlying = init;
				break;
			case 19:
				DIFIfFlying = init;
				break;
			case 22:
				DIFIfRandom = init;
				break;
			case 27:
				DIFWhileTargetInRange = init;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, for the forward that replaces the agent's tick.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick)
	{
		switch (id)
		{
			case 13:
				ATFStop = tick;
				break;
			case 15:
				ATFWait = tick;
				break;
			case 12:
				ATFStartAnimation = tick;
				break;
			case 16:
				ATFWalkRandomDir = tick;
				break;
			case 14:
				ATFStopFlying = tick;
				break;
			case 7:
				ATFFlyRandomDir = tick;
				break;
			case 5:
				ATFEvadeTarget = tick;
				break;
			case 4:
				ATFDieEffect = tick;
				break;
			case 9:
				ATFNotifyDeath = tick;
				break;
			case 1:
				ATFAdjustExperience = tick;
				break;
			case 3:
				ATFDestroy = tick;
				break;
			case 6:
				ATFFly = tick;
				break;
			case 18:
				DTFDuration = tick;
				break;
			case 20:
				DTFIfGrounded = tick;
				break;
			case 23:
				DTFWhileAlive = tick;
				break;
			case 28:
				DTFWhileTargetNotInRange = tick;
				break;
			case 21:
				DTFIfNotFlying = tick;
				break;
			case 19:
				DTFIfFlying = tick;
				break;
			case 22:
				DTFIfRandom = tick;
				break;
			case 27:
				DTFWhileTargetInRange = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, for the forward that replaces the agent's reset.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch (id)
		{
			case 13:
				ARFStop = reset;
				break;
			case 15:
				ARFWait = reset;
				break;
			case 12:
				ARFStartAnimation = reset;
				break;
			case 16:
				ARFWalkRandomDir = reset;
				break;
			case 14:
				ARFStopFlying = reset;
				break;
			case 7:
				ARFFlyRandomDir = reset;
				break;
			case 5:
				ARFEvadeTarget = reset;
				break;
			case 4:
				ARFDieEffect = reset;
				break;
			case 9:
				ARFNotifyDeath = reset;
				break;
			case 1:
				ARFAdjustExperience = reset;
				break;
			case 3:
				ARFDestroy = reset;
				break;
			case 6:
				ARFFly = reset;
				break;
			case 18:
				DRFDuration = reset;
				break;
			case 20:
				DRFIfGrounded = reset;
				break;
			case 23:
				DRFWhileAlive = reset;
				break;
			case 28:
				DRFWhileTargetNotInRange = reset;
				break;
			case 21:
				DRFIfNotFlying = reset;
				break;
			case 19:
				DRFIfFlying = reset;
				break;
			case 22:
				DRFIfRandom = reset;
				break;
			case 27:
				DRFWhileTargetInRange = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each of the twenty ids with a name and passes both, with the target, to the inherited
	/// three-argument ReflectForwards; a null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target) 
	{
		if (target != null) 
		{
			ReflectForwards(target, 13, "StopAction");
			ReflectForwards(target, 15, "WaitAction");
			ReflectForwards(target, 12, "StartAnimationAction");
			ReflectForwards(target, 16, "WalkRandomDirAction");
			ReflectForwards(target, 14, "StopFlyingAction");
			ReflectForwards(target, 7, "FlyRandomDirAction");
			ReflectForwards(target, 5, "EvadeTargetAction");
			ReflectForwards(target, 4, "DieEffectAction");
			ReflectForwards(target, 9, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 3, "DestroyAction");
			ReflectForwards(target, 6, "FlyAction");
			ReflectForwards(target, 18, "DurationDecorator");
			ReflectForwards(target, 20, "IfGroundedDecorator");
			ReflectForwards(target, 23, "WhileAliveDecorator");
			ReflectForwards(target, 28, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 21, "IfNotFlyingDecorator");
			ReflectForwards(target, 19, "IfFlyingDecorator");
			ReflectForwards(target, 22, "IfRandomDecorator");
			ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
		}
	}

	/// <summary>
	/// Passes all sixty forward fields, three per id, to Resources.ClearDelegate along with target,
	/// by reference so the call can overwrite each field.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFStopFlying, target);
		Resources.ClearDelegate(ref ATFStopFlying, target);
		Resources.ClearDelegate(ref ARFStopFlying, target);
		Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
		Resources.ClearDelegate(ref AIFFly, target);
		Resources.ClearDelegate(ref ATFFly, target);
		Resources.ClearDelegate(ref ARFFly, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfGrounded, target);
		Resources.ClearDelegate(ref DTFIfGrounded, target);
		Resources.ClearDelegate(ref DRFIfGrounded, target);
		Resources.ClearDelegate(ref DIFWhileAlive, target);
		Resources.ClearDelegate(ref DTFWhileAlive, target);
		Resources.ClearDelegate(ref DRFWhileAlive, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Resources.ClearDelegate(ref DIFIfFlying, target);
		Resources.ClearDelegate(ref DTFIfFlying, target);
		Resources.ClearDelegate(ref DRFIfFlying, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
	}

	/// <summary>
	/// Root sequence of two children: node 1 (decorator id 23 over the main subtree), then node 16
	/// (reference tree ref16). A child's Success advances idx0 but returns Running, so each child
	/// gets its own Tick call. Any Failure resets the whole sequence and fails it.
	/// </summary>
	private BehaveResult Tick0 (Tree sender)
	{
		// Marks the root as having run, so Reset0 will rewind it.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick16(sender);
				break;
			// A cursor past the last child resets the sequence and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				// Example: idx0 is 0 and node 1 succeeds, so idx0 becomes 1 and Running is
				// returned. On the next Tick node 16 succeeds, idx0 reaches 2, and the sequence
				// resets and reports Success.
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
	/// Resets both children before clearing rst0; each child checks its own flag, so a child that
	/// never ran is skipped.
	/// </summary>
	private void Reset0 (Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset16(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node with id 23 over sequence node 2. Decorator Success ticks the child and passes
	/// its result up. Decorator Failure resets this branch and reports Success, so the root moves
	/// on without the child. Decorator Running still ticks the child and keeps the node Running.
	/// </summary>
	private BehaveResult Tick1 (Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		const int id1 = 23;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		BehaveResult decoratorResult = sender.TickAgent(id1, init1, sender, stringParameter1, floatParameter1);
		// Set before the child runs, so a child that ticks an action or decorator overwrites it
		// within the same tick.
		sender.LastTickedDecorator = id1;
		switch (decoratorResult)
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
						// Only a child that is still running clears init1, so the decorator's init
						// forward does not run again until Reset1.
						init1 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			default:
				// While the decorator keeps running, the child restarts each time it finishes: its
				// state is reset, so the next tick begins it again.
				if (Tick2(sender) != BehaveResult.Running)
				{
					Reset2(sender);
				}
				init1 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through sender.ResetAgent before its child, then clears rst1. init1
	/// goes back to true, so the next tick runs the init forward again.
	/// </summary>
	private void Reset1 (Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		const int id1 = 23;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		sender.ResetAgent(id1, sender, stringParameter1, floatParameter1);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Sequence of node 3 (decorator 28), then node 11 (decorator 27), one child per Tick, with the
	/// same cursor rules as Tick0.
	/// </summary>
	private BehaveResult Tick2 (Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result;
		switch (idx2)
		{
			case 0:
				result = Tick3(sender);
				break;
			case 1:
				result = Tick11(sender);
				break;
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}
		switch (result)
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

	private void Reset2 (Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset11(sender);
		rst2 = false;
	}

	/// <summary>
	/// Decorator with id 28 over the three-step sequence in node 4; Success, Failure and Running
	/// are handled as in Tick1.
	/// </summary>
	private BehaveResult Tick3 (Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		const int id1 = 28;
		const string stringParameter1 = "";
		// Forwards see this value through ActiveFloatParameter during the TickAgent call; Reset3
		// passes the same constant to ResetAgent.
		const float floatParameter1 = 5;
		BehaveResult decoratorResult = sender.TickAgent(id1, init3, sender, stringParameter1, floatParameter1);
		sender.LastTickedDecorator = id1;
		switch (decoratorResult)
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
				if (Tick4(sender) != BehaveResult.Running)
				{
					Reset4(sender);
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset3 (Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		// Must match the constants in Tick3 so that the reset forward sees the same parameters as
		// the tick forward.
		const int id1 = 28;
		const string stringParameter1 = "";
		const float floatParameter1 = 5;
		sender.ResetAgent(id1, sender, stringParameter1, floatParameter1);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Three-child sequence: node 5, node 7, node 9. Example: three successes over three Tick calls
	/// move idx4 from 0 to 1 to 2 to 3, and at 3 the sequence resets and returns Success. A Failure
	/// at any step resets idx4 to 0.
	/// </summary>
	private BehaveResult Tick4 (Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch (idx4)
		{
			case 0:
				result = Tick5(sender);
				break;
			case 1:
				result = Tick7(sender);
				break;
			case 2:
				result = Tick9(sender);
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 3)
				{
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

	private void Reset4 (Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		Reset9(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator with id 21 guarding reference node 6. Decorator Failure skips ref6 and reports
	/// Success, so node 4 continues to node 7.
	/// </summary>
	private BehaveResult Tick5 (Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		const int id1 = 21;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		BehaveResult decoratorResult = sender.TickAgent(id1, init5, sender, stringParameter1, floatParameter1);
		sender.LastTickedDecorator = id1;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				switch (Tick6(sender))
				{
					case BehaveResult.Success:
						Reset5(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset5(sender);
						return BehaveResult.Failure;
					default:
						init5 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Success;
			default:
				if (Tick6(sender) != BehaveResult.Running)
				{
					Reset6(sender);
				}
				init5 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset5 (Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		const int id1 = 21;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		sender.ResetAgent(id1, sender, stringParameter1, floatParameter1);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Reference node: it ticks ref6 as a whole tree with sender's agent and data and the same
	/// sender, and resets it once it finishes.
	/// </summary>
	private BehaveResult Tick6 (Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// ref6 keeps its own state between ticks, so a Running result leaves it mid-run for the
		// next call.
		BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// ref6 is reset only if node 6 ticked since the last reset, using sender's current agent and
	/// data.
	/// </summary>
	private void Reset6 (Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Decorator with id 19 guarding reference node 8, following the same pattern as Tick5.
	/// </summary>
	private BehaveResult Tick7 (Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		const int id1 = 19;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		BehaveResult decoratorResult = sender.TickAgent(id1, init7, sender, stringParameter1, floatParameter1);
		sender.LastTickedDecorator = id1;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				switch (Tick8(sender))
				{
					case BehaveResult.Success:
						Reset7(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset7(sender);
						return BehaveResult.Failure;
					default:
						init7 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Success;
			default:
				if (Tick8(sender) != BehaveResult.Running)
				{
					Reset8(sender);
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset7 (Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		const int id1 = 19;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		sender.ResetAgent(id1, sender, stringParameter1, floatParameter1);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Ticks ref8 with sender's agent and data, handled the same way as Tick6.
	/// </summary>
	private BehaveResult Tick8 (Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset8(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset8 (Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}

	/// <summary>
	/// Decorator with id 22 over action node 10. As the last step of node 4, its Failure still lets
	/// that sequence finish with Success.
	/// </summary>
	private BehaveResult Tick9 (Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		const int id1 = 22;
		const string stringParameter1 = "";
		const float floatParameter1 = 0.3f;
		BehaveResult decoratorResult = sender.TickAgent(id1, init9, sender, stringParameter1, floatParameter1);
		sender.LastTickedDecorator = id1;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				switch (Tick10(sender))
				{
					case BehaveResult.Success:
						Reset9(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset9(sender);
						return BehaveResult.Failure;
					default:
						init9 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Success;
			default:
				if (Tick10(sender) != BehaveResult.Running)
				{
					Reset10(sender);
				}
				init9 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset9 (Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;
		const int id1 = 22;
		const string stringParameter1 = "";
		const float floatParameter1 = 0.3f;
		sender.ResetAgent(id1, sender, stringParameter1, floatParameter1);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// Action node for id 6. Unlike decorators it has no child: the action's result is this node's
	/// result, and the node resets itself when the action finishes.
	/// </summary>
	private BehaveResult Tick10 (Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		const int id1 = 6;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		BehaveResult actionResult = sender.TickAgent(id1, init10, sender, stringParameter1, floatParameter1);
		sender.LastTickedAction = id1;
		// init10 is false while the action runs and true once it finishes, so the init forward
		// runs on the first tick of each new run.
		init10 = actionResult != BehaveResult.Running;
		if (actionResult == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		if (actionResult == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the action through sender.ResetAgent with the same constants used when ticking it.
	/// </summary>
	private void Reset10 (Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		init10 = true;
		const int id1 = 6;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		sender.ResetAgent(id1, sender, stringParameter1, floatParameter1);
		rst10 = false;
	}

	/// <summary>
	/// Decorator with id 27 over sequence node 12. It is node 2's second step, reached only after
	/// node 3 reports Success.
	/// </summary>
	private BehaveResult Tick11 (Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		const int id1 = 27;
		const string stringParameter1 = "";
		const float floatParameter1 = 5;
		BehaveResult decoratorResult = sender.TickAgent(id1, init11, sender, stringParameter1, floatParameter1);
		sender.LastTickedDecorator = id1;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				switch (Tick12(sender))
				{
					case BehaveResult.Success:
						Reset11(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset11(sender);
						return BehaveResult.Failure;
					default:
						init11 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Success;
			default:
				if (Tick12(sender) != BehaveResult.Running)
				{
					Reset12(sender);
				}
				init11 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset11 (Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		const int id1 = 27;
		const string stringParameter1 = "";
		const float floatParameter1 = 5;
		sender.ResetAgent(id1, sender, stringParameter1, floatParameter1);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Two-step sequence: action node 13 (id 6 again), then node 14, with the same cursor rules as
	/// Tick0 using idx12.
	/// </summary>
	private BehaveResult Tick12 (Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result;
		switch (idx12)
		{
			case 0:
				result = Tick13(sender);
				break;
			case 1:
				result = Tick14(sender);
				break;
			default:
				Reset12(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx12++;
				if (idx12 >= 2)
				{
					Reset12(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset12 (Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		idx12 = 0;
		Reset13(sender);
		Reset14(sender);
		rst12 = false;
	}

	/// <summary>
	/// A second node for action id 6 with its own init13 and rst13 flags, so its first-tick state
	/// is independent of node 10's even though both dispatch to the same forwards.
	/// </summary>
	private BehaveResult Tick13 (Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		const int id1 = 6;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		BehaveResult actionResult = sender.TickAgent(id1, init13, sender, stringParameter1, floatParameter1);
		sender.LastTickedAction = id1;
		init13 = actionResult != BehaveResult.Running;
		if (actionResult == BehaveResult.Success)
		{
			Reset13(sender);
			return BehaveResult.Success;
		}
		if (actionResult == BehaveResult.Failure)
		{
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset13 (Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		init13 = true;
		const int id1 = 6;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		sender.ResetAgent(id1, sender, stringParameter1, floatParameter1);
		rst13 = false;
	}

	/// <summary>
	/// Decorator with id 19 over reference node 15; it shares its id with node 7 but keeps separate
	/// init14 state.
	/// </summary>
	private BehaveResult Tick14 (Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		const int id1 = 19;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		BehaveResult decoratorResult = sender.TickAgent(id1, init14, sender, stringParameter1, floatParameter1);
		sender.LastTickedDecorator = id1;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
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
			case BehaveResult.Failure:
				Reset14(sender);
				return BehaveResult.Success;
			default:
				if (Tick15(sender) != BehaveResult.Running)
				{
					Reset15(sender);
				}
				init14 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset14 (Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		init14 = true;
		const int id1 = 19;
		const string stringParameter1 = "";
		const float floatParameter1 = 0;
		sender.ResetAgent(id1, sender, stringParameter1, floatParameter1);
		Reset15(sender);
		rst14 = false;
	}

	/// <summary>
	/// Ticks ref15 with sender's agent and data, and resets it once it finishes.
	/// </summary>
	private BehaveResult Tick15 (Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset15(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset15 (Tree sender)
	{
		if (!rst15)
		{
			return;
		}
		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}

	/// <summary>
	/// Second step of the root: ticks ref16 after node 1 has reported Success.
	/// </summary>
	private BehaveResult Tick16 (Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult result = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Last step of the reset chain under Reset0; it rewinds ref16 only if node 16 ran.
	/// </summary>
	private void Reset16 (Tree sender)
	{
		if (!rst16)
		{
			return;
		}
		ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst16 = false;
	}
}

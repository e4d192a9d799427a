/*
 * Runs a fixed behaviour tree named "MOB/SkeletonsWander" as an unrolled state machine. Tick
 * enters the root at Tick0, and each numbered TickN/ResetN pair is one node whose progress is kept
 * in the idxN, initN and rstN fields between calls. The root chooses between two branches. One is
 * a selector over three sequences, each a Stop, a StartAnimation with a named clip and a Wait. The
 * other is a sequence that starts a "run" animation, walks in random directions under a Duration
 * decorator and then stops. Leaves call sender.TickAgent and sender.ResetAgent with an id, which
 * try forward delegates first, then typed methods on BABehaviourLibrary_BehaviourImpl, then the
 * agent's generic Tick or Reset.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Behaviour tree containing Artificial Intelligence for different things
/// specifies all behaviours for MOB SkeletonsWander
/// </summary>
public class BTBehaviourLibraryT33 : Tree
{
	/// <summary>
	/// Id of the node entered most recently, set by SetActiveComponent; -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Action or decorator id being dispatched by TickAgent or ResetAgent; it is set back to -1
	/// when the call ends, so it is only meaningful inside a handler.
	/// </summary>
	private int activeID = -1;
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;

	/// <summary>
	/// Taken from Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime;

	/// <summary>
	/// Numeric value of whichever of lastTickedAction or lastTickedDecorator was assigned last
	/// through its property.
	/// </summary>
	private int lastTicked;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// True only while Tick is running Tick0; Reset reads it to decide whether to defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick, so Tick can run that reset after the traversal
	/// has unwound.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the TickAgent call in progress, exposed as TickInit.
	/// </summary>
	private bool init;

	/// <summary>
	/// Forward delegates per action: AIF for init, ATF for tick, ARF for reset. A null slot makes
	/// TickAgent and ResetAgent fall back to the agent's own methods.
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

	/// <summary>
	/// The same three forwards for the Duration decorator, prefixed D instead of A.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;

	/// <summary>
	/// Per-node state, numbered by node id. idx is the selected or current child. rst marks that
	/// the node has been ticked since its last reset, so ResetN only works then. init true means
	/// the next tick starts the node afresh; sequences 2, 6, 10 and 14 have no init flag.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool init0 = true;
	private int idx1 = 0;
	private bool rst1 = false;
	private bool init1 = true;
	private int idx2 = 0;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool init3 = true;
	private bool rst4 = false;
	private bool init4 = true;
	private bool rst5 = false;
	private bool init5 = true;
	private int idx6 = 0;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool init7 = true;
	private bool rst8 = false;
	private bool init8 = true;
	private bool rst9 = false;
	private bool init9 = true;
	private int idx10 = 0;
	private bool rst10 = false;
	private bool rst11 = false;
	private bool init11 = true;
	private bool rst12 = false;
	private bool init12 = true;
	private bool rst13 = false;
	private bool init13 = true;
	private int idx14 = 0;
	private bool rst14 = false;
	private bool rst15 = false;
	private bool init15 = true;
	private bool rst16 = false;
	private bool init16 = true;
	private bool rst17 = false;
	private bool init17 = true;
	private bool rst18 = false;
	private bool init18 = true;


	/// <summary>
	/// Internal use only, do not call!
	/// </summary>
	internal BTBehaviourLibraryT33 (IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);

		// For a BABehaviourLibrary_BehaviourImpl agent, reflection is skipped because TickAgent
		// and ResetAgent reach its typed Init, Tick and Reset methods when no forward is set.
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Internal use only, do not call!
	/// </summary>
	internal BTBehaviourLibraryT33 (IAgent agent) : this (agent, true)
	{ }

	/// <summary>
	/// Internal use only, do not call!
	/// </summary>
	internal BTBehaviourLibraryT33 (BABehaviourLibrary_BehaviourImpl agent) : this (agent, false)
	{ }

	/// <summary>
	/// Internal use only, do not call!
	/// </summary>
	internal BTBehaviourLibraryT33 ()
	{
		// Only calls Core.Init; no agent is bound and no forwards are reflected.
		Core.Init();
	}

	public override Type LibraryActions
	{
		get { return typeof (BLBehaviourLibrary.ActionType); }
	}

	public override bool TickActive
	{
		get { return tickActive; }
	}

	public override int ActiveContext
	{
		get { return (int) activeContext; }
		// The int is cast to ContextType without a range check, so any value is stored as it is.
		set { activeContext = (BLBehaviourLibrary.ContextType) value; }
	}

	public override float Frequency
	{
		get { return 3; }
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
		get { return((int)lastTickedAction); }
		// Also overwrites lastTicked, so LastTicked follows whichever of action or decorator was
		// set last.
		set { this.lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator
	{
		get { return((int)lastTickedDecorator); }
		set { this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}

	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	public override string Name
	{
		get { return "MOB/SkeletonsWander"; }
	}

	public override string ToString ()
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
		get { return 104; }
	}

	public override bool DebugAvailable
	{
		get { return false; }
	}

	public override byte[] AssetData
	{
		get { return null; }
	}

	public override bool Plugged
	{
		get { return true; }
		// Assignments are ignored; Plugged always reads true.
		set { }
	}

	/// <summary>
	/// The id matches the number of the TickN method that calls this on entry. Clearing
	/// activeReferenceTree keeps a reference tree from an earlier node from staying attached.
	/// </summary>
	private void SetActiveComponent (int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData  = data;
		this.lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

		// Agent, data and the tick flag are cleared before the deferred reset below. Reset then
		// sees tickActive false and performs the reset instead of deferring it again.
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;

		if(resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	public override void Reset (IAgent agent, Tree sender, object data)
	{
		// While a tick is in progress the request is only recorded. Tick performs it after Tick0
		// returns, so node state is not cleared under a running traversal.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}

		resetRequest = false;

		this.activeAgent = agent;
		this.activeData  = data;
		// Reset0 cascades down the tree. Each ResetN returns at once unless its rst flag is set,
		// so only nodes touched since their last reset call sender.ResetAgent.
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;

		this.lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Failure;

		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		// The id is cast to ActionType. An id that matches no case is logged and reported as
		// Failure.
		switch((BLBehaviourLibrary.ActionType)(id))
		{
			case BLBehaviourLibrary.ActionType.Wait:
			{
				// When init is true, the init forward runs if set; otherwise the typed Init method
				// runs if the agent is a BABehaviourLibrary_BehaviourImpl. An init that returns
				// Success ends the call with Success and skips the tick step. Any other result, or
				// having no init handler, falls through to the tick step.
				if(init && (AIFWait != null ? AIFWait(sender) == BehaveResult.Success : sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWaitAction(sender) == BehaveResult.Success))
				{
					result = BehaveResult.Success;
					break;
				}
				// The tick forward is used first, then the typed Tick method. With neither, the
				// agent's generic Tick(sender) decides the result.
				result = ATFWait != null ? ATFWait(sender) : sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ? ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWaitAction(sender) : sender.ActiveAgent.Tick(sender);
				break;
			}
			case BLBehaviourLibrary.ActionType.WalkRandomDir:
			{
				if(init && (AIFWalkRandomDir != null ? AIFWalkRandomDir(sender) == BehaveResult.Success : sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWalkRandomDirAction(sender) == BehaveResult.Success))
				{
					result = BehaveResult.Success;
					break;
				}
				result = ATFWalkRandomDir != null ? ATFWalkRandomDir(sender) : sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ? ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWalkRandomDirAction(sender) : sender.ActiveAgent.Tick(sender);
				break;
			}
			case BLBehaviourLibrary.ActionType.Stop:
			{
				if(init && (AIFStop != null ? AIFStop(sender) == BehaveResult.Success : sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitStopAction(sender) == BehaveResult.Success))
				{
					result = BehaveResult.Success;
					break;
				}
				result = ATFStop != null ? ATFStop(sender) : sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ? ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickStopAction(sender) : sender.ActiveAgent.Tick(sender);
				break;
			}
			case BLBehaviourLibrary.ActionType.StartAnimation:
			{
				if(init && (AIFStartAnimation != null ? AIFStartAnimation(sender) == BehaveResult.Success : sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitStartAnimationAction(sender) == BehaveResult.Success))
				{
					result = BehaveResult.Success;
					break;
				}
				result = ATFStartAnimation != null ? ATFStartAnimation(sender) : sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ? ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickStartAnimationAction(sender) : sender.ActiveAgent.Tick(sender);
				break;
			}
			// The decorator id is cast into the ActionType switch so one switch serves both enums.
			// C# rejects duplicate case labels, so this compiles only while the Duration value
			// differs from every listed action value.
			case (BLBehaviourLibrary.ActionType)BLBehaviourLibrary.DecoratorType.Duration:
			{
				if(init && (DIFDuration != null ? DIFDuration(sender) == BehaveResult.Success : sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitDurationDecorator(sender) == BehaveResult.Success))
				{
					result = BehaveResult.Success;
					break;
				}
				result = DTFDuration != null ? DTFDuration(sender) : sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ? ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickDurationDecorator(sender) : sender.ActiveAgent.Tick(sender);
				break;
			}
			default:
			{
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		}

		// Cleared after every dispatch, so ActiveID and the active parameters only hold values
		// while a handler runs.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;

		return result;
	}

	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		// A reset forward, when set, replaces both the typed reset and the generic agent Reset.
		// That path returns early after clearing only activeID, so the string and float parameters
		// stay set. Without a forward, the typed reset runs for a BABehaviourLibrary_BehaviourImpl
		// agent, and the generic Reset below runs as well.
		switch((BLBehaviourLibrary.ActionType)(id))
		{
			case BLBehaviourLibrary.ActionType.Wait:
			{
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWaitAction(sender);
				}
				break;
			}
			case BLBehaviourLibrary.ActionType.WalkRandomDir:
			{
				if(ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWalkRandomDirAction(sender);
				}
				break;
			}
			case BLBehaviourLibrary.ActionType.Stop:
			{
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetStopAction(sender);
				}
				break;
			}
			case BLBehaviourLibrary.ActionType.StartAnimation:
			{
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetStartAnimationAction(sender);
				}
				break;
			}
			case (BLBehaviourLibrary.ActionType)BLBehaviourLibrary.DecoratorType.Duration:
			{
				if(DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetDurationDecorator(sender);
				}
				break;
			}
		}

		// Reached for every id without a reset forward. This includes ids that match no case,
		// which get only this generic reset and no error log.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores the delegate in the init slot for the id and returns true; unknown ids return false
	/// and change nothing. Passing null empties the slot, which restores the fallback path in
	/// TickAgent.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init)
	{
		switch((BLBehaviourLibrary.ActionType)(id))
		{
			case BLBehaviourLibrary.ActionType.Wait:
			{
				AIFWait = init;
				break;
			}
			case BLBehaviourLibrary.ActionType.WalkRandomDir:
			{
				AIFWalkRandomDir = init;
				break;
			}
			case BLBehaviourLibrary.ActionType.Stop:
			{
				AIFStop = init;
				break;
			}
			case BLBehaviourLibrary.ActionType.StartAnimation:
			{
				AIFStartAnimation = init;
				break;
			}
			case (BLBehaviourLibrary.ActionType)BLBehaviourLibrary.DecoratorType.Duration:
			{
				DIFDuration = init;
				break;
			}
			default:
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, applied to the tick slots.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick)
	{
		switch((BLBehaviourLibrary.ActionType)(id))
		{
			case BLBehaviourLibrary.ActionType.Wait:
			{
				ATFWait = tick;
				break;
			}
			case BLBehaviourLibrary.ActionType.WalkRandomDir:
			{
				ATFWalkRandomDir = tick;
				break;
			}
			case BLBehaviourLibrary.ActionType.Stop:
			{
				ATFStop = tick;
				break;
			}
			case BLBehaviourLibrary.ActionType.StartAnimation:
			{
				ATFStartAnimation = tick;
				break;
			}
			case (BLBehaviourLibrary.ActionType)BLBehaviourLibrary.DecoratorType.Duration:
			{
				DTFDuration = tick;
				break;
			}
			default:
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, applied to the reset slots.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch((BLBehaviourLibrary.ActionType)(id))
		{
			case BLBehaviourLibrary.ActionType.Wait:
			{
				ARFWait = reset;
				break;
			}
			case BLBehaviourLibrary.ActionType.WalkRandomDir:
			{
				ARFWalkRandomDir = reset;
				break;
			}
			case BLBehaviourLibrary.ActionType.Stop:
			{
				ARFStop = reset;
				break;
			}
			case BLBehaviourLibrary.ActionType.StartAnimation:
			{
				ARFStartAnimation = reset;
				break;
			}
			case (BLBehaviourLibrary.ActionType)BLBehaviourLibrary.DecoratorType.Duration:
			{
				DRFDuration = reset;
				break;
			}
			default:
			{
				return false;
			}
		}
		return true;
	}

	public override void ReflectForwards (object target)
	{
		if(target != null)
		{
			// Each call pairs an id with a member-name suffix and goes to the base class's
			// three-argument ReflectForwards. A null target binds nothing.
			ReflectForwards(target, (int)(BLBehaviourLibrary.ActionType.Stop), "StopAction");
			ReflectForwards(target, (int)(BLBehaviourLibrary.ActionType.Wait), "WaitAction");
			ReflectForwards(target, (int)(BLBehaviourLibrary.ActionType.StartAnimation), "StartAnimationAction");
			ReflectForwards(target, (int)(BLBehaviourLibrary.ActionType.WalkRandomDir), "WalkRandomDirAction");
			ReflectForwards(target, (int)(BLBehaviourLibrary.DecoratorType.Duration), "DurationDecorator");
		}
	}

	public override void ResetForwards (object target)
	{
		// Each of the fifteen forward fields is passed by reference, with the target, to
		// Resources.ClearDelegate, so that call can replace the field itself.
		Resources.ClearDelegate<TickForward> (ref AIFStop, target);
		Resources.ClearDelegate<TickForward> (ref ATFStop, target);
		Resources.ClearDelegate<ResetForward> (ref ARFStop, target);
		Resources.ClearDelegate<TickForward> (ref AIFWait, target);
		Resources.ClearDelegate<TickForward> (ref ATFWait, target);
		Resources.ClearDelegate<ResetForward> (ref ARFWait, target);
		Resources.ClearDelegate<TickForward> (ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward> (ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward> (ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward> (ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward> (ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward> (ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward> (ref DIFDuration, target);
		Resources.ClearDelegate<TickForward> (ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward> (ref DRFDuration, target);
	}

/// <summary>
/// Root priority selector. A child is chosen only while init0 is true, which is the first tick
/// after a reset. PriorityOutput1 selects node 1 and PriorityOutput2 selects node 14. Unknown or
/// any other value fails the root without ticking a child.
/// </summary>
private BehaveResult Tick0(Tree sender)
{
	rst0 = true;
	SetActiveComponent(0);
	if(init0)
	{
		switch((BLBehaviourLibrary.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 2))
		{
		case BLBehaviourLibrary.PriorityType.PriorityOutput1:
			{
				idx0 = 1;
				break;
			}
		case BLBehaviourLibrary.PriorityType.PriorityOutput2:
			{
				idx0 = 14;
				break;
			}
		case BLBehaviourLibrary.PriorityType.Unknown:
			{
				return BehaveResult.Failure;
			}
		default:
			return BehaveResult.Failure;
		}
	}
	BehaveResult result = BehaveResult.Failure;
	switch(idx0)
	{
	case 1:
	{
		result = Tick1(sender);
		break;
	}
	case 14:
	{
		result = Tick14(sender);
		break;
	}
	}
	// Success and Failure both reset the subtree, so the next Tick selects again. Running keeps
	// init0 false, so the same branch is ticked again without a new selection.
	switch(result)
	{
		case BehaveResult.Success:
		{
			Reset0(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset0(sender);
			return BehaveResult.Failure;
		}
		case BehaveResult.Running:
		{
			init0 = false;
			return BehaveResult.Running;
		}
	}

	return BehaveResult.Failure;
}

/// <summary>
/// Guarded by rst0, so resetting an untouched root does nothing. Both branches are reset, and their
/// own guards skip the branch that did not run.
/// </summary>
private void Reset0(Tree sender)
{
	if(!rst0)
	{
		return;
	}
	init0 = true;
	idx0 = 0;
	Reset1(sender);
	Reset14(sender);
	rst0 = false;
}

/// <summary>
/// Nested priority selector. Output 1, 2 or 3 picks sequence 2, 6 or 10, and as in Tick0 the choice
/// is made only on a fresh tick.
/// </summary>
private BehaveResult Tick1(Tree sender)
{
	rst1 = true;
	SetActiveComponent(1);
	if(init1)
	{
		switch((BLBehaviourLibrary.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 9, 10, 11))
		{
		case BLBehaviourLibrary.PriorityType.PriorityOutput1:
			{
				idx1 = 2;
				break;
			}
		case BLBehaviourLibrary.PriorityType.PriorityOutput2:
			{
				idx1 = 6;
				break;
			}
		case BLBehaviourLibrary.PriorityType.PriorityOutput3:
			{
				idx1 = 10;
				break;
			}
		case BLBehaviourLibrary.PriorityType.Unknown:
			{
				return BehaveResult.Failure;
			}
		default:
			return BehaveResult.Failure;
		}
	}
	BehaveResult result = BehaveResult.Failure;
	switch(idx1)
	{
	case 2:
	{
		result = Tick2(sender);
		break;
	}
	case 6:
	{
		result = Tick6(sender);
		break;
	}
	case 10:
	{
		result = Tick10(sender);
		break;
	}
	}
	switch(result)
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
		case BehaveResult.Running:
		{
			init1 = false;
			return BehaveResult.Running;
		}
	}

	return BehaveResult.Failure;
}

private void Reset1(Tree sender)
{
	if(!rst1)
	{
		return;
	}
	init1 = true;
	idx1 = 0;
	Reset2(sender);
	Reset6(sender);
	Reset10(sender);
	rst1 = false;
}

/// <summary>
/// Sequence over nodes 3, 4 and 5, with idx2 as the position. When a child succeeds and more
/// children remain, the method calls itself so the next child starts in the same tick. Example:
/// Stop succeeds, idx2 becomes 1, Tick2 re-enters and ticks node 4 at once. If node 4 returns
/// Running, Running goes up and idx2 stays 1 for the next Tick. After the third success idx2 is 3,
/// and the sequence resets and returns Success.
/// </summary>
private BehaveResult Tick2(Tree sender)
{
	rst2 = true;
	SetActiveComponent(2);
	BehaveResult result;
	switch(idx2)
	{
		case 0:
		{
			result = Tick3(sender);
			break;
		}
		case 1:
		{
			result = Tick4(sender);
			break;
		}
		case 2:
		{
			result = Tick5(sender);
			break;
		}
		default:
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
	}
	switch(result)
	{
		case BehaveResult.Success:
		{
			idx2++;
			if(idx2 >= 3)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			else
			{
				// idx2-1 can only be 0 or 1 here because idx2 is below 3 after the increment; both
				// cases re-enter.
				switch (idx2-1)
				{
				case 0:
					return Tick2(sender);
				case 1:
					return Tick2(sender);
				}
			}
			break;
		}
		case BehaveResult.Failure:
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		// Running from the child is passed up with idx2 unchanged.
		default:
		return BehaveResult.Running;
	}
	return BehaveResult.Failure;
}

/// <summary>
/// Setting idx2 back to 0 makes the next tick start again at node 3.
/// </summary>
private void Reset2(Tree sender)
{
	if(!rst2)
	{
		return;
	}
	idx2 = 0;
	Reset3(sender);
	Reset4(sender);
	Reset5(sender);
	rst2 = false;
}

/// <summary>
/// Leaf node. It passes an id, init3 and fixed parameters to sender.TickAgent, then records Stop as
/// the last ticked action. init3 turns false only while the action is Running, so the init handler
/// runs only on the first tick of each run. Success or Failure resets the leaf.
/// </summary>
private BehaveResult Tick3(Tree sender)
{
	rst3 = true;
	SetActiveComponent(3);
	BehaveResult result = sender.TickAgent(29, init3, sender, string.Empty, 0);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
	init3 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset3(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset3(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

/// <summary>
/// Sets init3 back to true and calls sender.ResetAgent with the same arguments used for ticking.
/// Tick3 calls this on both Success and Failure.
/// </summary>
private void Reset3(Tree sender)
{
	if(!rst3)
	{
		return;
	}
	init3 = true;
	sender.ResetAgent(29, sender, string.Empty, 0);
	rst3 = false;
}

/// <summary>
/// Same leaf pattern, passing "idle" as the string parameter and recording StartAnimation.
/// </summary>
private BehaveResult Tick4(Tree sender)
{
	rst4 = true;
	SetActiveComponent(4);
	BehaveResult result = sender.TickAgent(27, init4, sender, "idle", 0);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
	init4 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset4(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset4(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset4(Tree sender)
{
	if(!rst4)
	{
		return;
	}
	init4 = true;
	sender.ResetAgent(27, sender, "idle", 0);
	rst4 = false;
}

/// <summary>
/// Same leaf pattern with float parameter 1, recorded as Wait.
/// </summary>
private BehaveResult Tick5(Tree sender)
{
	rst5 = true;
	SetActiveComponent(5);
	BehaveResult result = sender.TickAgent(34, init5, sender, string.Empty, 1);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
	init5 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset5(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset5(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset5(Tree sender)
{
	if(!rst5)
	{
		return;
	}
	init5 = true;
	sender.ResetAgent(34, sender, string.Empty, 1);
	rst5 = false;
}

/// <summary>
/// Second sequence under node 1, built like Tick2 over nodes 7, 8 and 9.
/// </summary>
private BehaveResult Tick6(Tree sender)
{
	rst6 = true;
	SetActiveComponent(6);
	BehaveResult result;
	switch(idx6)
	{
		case 0:
		{
			result = Tick7(sender);
			break;
		}
		case 1:
		{
			result = Tick8(sender);
			break;
		}
		case 2:
		{
			result = Tick9(sender);
			break;
		}
		default:
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
	}
	switch(result)
	{
		case BehaveResult.Success:
		{
			idx6++;
			if(idx6 >= 3)
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			else
			{
				switch (idx6-1)
				{
				case 0:
					return Tick6(sender);
				case 1:
					return Tick6(sender);
				}
			}
			break;
		}
		case BehaveResult.Failure:
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		default:
		return BehaveResult.Running;
	}
	return BehaveResult.Failure;
}

private void Reset6(Tree sender)
{
	if(!rst6)
	{
		return;
	}
	idx6 = 0;
	Reset7(sender);
	Reset8(sender);
	Reset9(sender);
	rst6 = false;
}

private BehaveResult Tick7(Tree sender)
{
	rst7 = true;
	SetActiveComponent(7);
	BehaveResult result = sender.TickAgent(29, init7, sender, string.Empty, 0);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
	init7 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset7(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset7(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset7(Tree sender)
{
	if(!rst7)
	{
		return;
	}
	init7 = true;
	sender.ResetAgent(29, sender, string.Empty, 0);
	rst7 = false;
}

private BehaveResult Tick8(Tree sender)
{
	rst8 = true;
	SetActiveComponent(8);
	// This branch's animation leaf passes "waitingforbattle".
	BehaveResult result = sender.TickAgent(27, init8, sender, "waitingforbattle", 0);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
	init8 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset8(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset8(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset8(Tree sender)
{
	if(!rst8)
	{
		return;
	}
	init8 = true;
	sender.ResetAgent(27, sender, "waitingforbattle", 0);
	rst8 = false;
}

private BehaveResult Tick9(Tree sender)
{
	rst9 = true;
	SetActiveComponent(9);
	BehaveResult result = sender.TickAgent(34, init9, sender, string.Empty, 1);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
	init9 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset9(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset9(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset9(Tree sender)
{
	if(!rst9)
	{
		return;
	}
	init9 = true;
	sender.ResetAgent(34, sender, string.Empty, 1);
	rst9 = false;
}

/// <summary>
/// Third sequence under node 1, built like Tick2 over nodes 11, 12 and 13.
/// </summary>
private BehaveResult Tick10(Tree sender)
{
	rst10 = true;
	SetActiveComponent(10);
	BehaveResult result;
	switch(idx10)
	{
		case 0:
		{
			result = Tick11(sender);
			break;
		}
		case 1:
		{
			result = Tick12(sender);
			break;
		}
		case 2:
		{
			result = Tick13(sender);
			break;
		}
		default:
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
	}
	switch(result)
	{
		case BehaveResult.Success:
		{
			idx10++;
			if(idx10 >= 3)
			{
				Reset10(sender);
				return BehaveResult.Success;
			}
			else
			{
				switch (idx10-1)
				{
				case 0:
					return Tick10(sender);
				case 1:
					return Tick10(sender);
				}
			}
			break;
		}
		case BehaveResult.Failure:
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		default:
		return BehaveResult.Running;
	}
	return BehaveResult.Failure;
}

private void Reset10(Tree sender)
{
	if(!rst10)
	{
		return;
	}
	idx10 = 0;
	Reset11(sender);
	Reset12(sender);
	Reset13(sender);
	rst10 = false;
}

private BehaveResult Tick11(Tree sender)
{
	rst11 = true;
	SetActiveComponent(11);
	BehaveResult result = sender.TickAgent(29, init11, sender, string.Empty, 0);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
	init11 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset11(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset11(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset11(Tree sender)
{
	if(!rst11)
	{
		return;
	}
	init11 = true;
	sender.ResetAgent(29, sender, string.Empty, 0);
	rst11 = false;
}

private BehaveResult Tick12(Tree sender)
{
	rst12 = true;
	SetActiveComponent(12);
	// This branch's animation leaf passes "dance".
	BehaveResult result = sender.TickAgent(27, init12, sender, "dance", 0);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
	init12 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset12(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset12(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset12(Tree sender)
{
	if(!rst12)
	{
		return;
	}
	init12 = true;
	sender.ResetAgent(27, sender, "dance", 0);
	rst12 = false;
}

private BehaveResult Tick13(Tree sender)
{
	rst13 = true;
	SetActiveComponent(13);
	// The Wait leaf in this branch passes float parameter 3, where the other two branches pass 1.
	BehaveResult result = sender.TickAgent(34, init13, sender, string.Empty, 3);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
	init13 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset13(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset13(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset13(Tree sender)
{
	if(!rst13)
	{
		return;
	}
	init13 = true;
	sender.ResetAgent(34, sender, string.Empty, 3);
	rst13 = false;
}

/// <summary>
/// Sequence over nodes 15, 16 and 18; node 17 sits under node 16. Unlike Tick2, a child success
/// with children left returns Running instead of re-entering. Example: "run" succeeds, idx14
/// becomes 1, and Running is returned, so the Duration node starts on the next Tick.
/// </summary>
private BehaveResult Tick14(Tree sender)
{
	rst14 = true;
	SetActiveComponent(14);
	BehaveResult result;
	switch(idx14)
	{
		case 0:
		{
			result = Tick15(sender);
			break;
		}
		case 1:
		{
			result = Tick16(sender);
			break;
		}
		case 2:
		{
			result = Tick18(sender);
			break;
		}
		default:
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
	}
	switch(result)
	{
		case BehaveResult.Success:
		{
			idx14++;
			if(idx14 >= 3)
			{
				Reset14(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
		default:
		return BehaveResult.Running;
	}
}

private void Reset14(Tree sender)
{
	if(!rst14)
	{
		return;
	}
	idx14 = 0;
	Reset15(sender);
	Reset16(sender);
	Reset18(sender);
	rst14 = false;
}

private BehaveResult Tick15(Tree sender)
{
	rst15 = true;
	SetActiveComponent(15);
	// Starts the "run" animation leaf that opens this sequence.
	BehaveResult result = sender.TickAgent(27, init15, sender, "run", 0);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
	init15 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset15(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset15(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset15(Tree sender)
{
	if(!rst15)
	{
		return;
	}
	init15 = true;
	sender.ResetAgent(27, sender, "run", 0);
	rst15 = false;
}

/// <summary>
/// Duration decorator over node 17, passing 1.5 as its float parameter and recording Duration as
/// the last ticked decorator.
/// </summary>
private BehaveResult Tick16(Tree sender)
{
	rst16 = true;
	SetActiveComponent(16);
	BehaveResult result = sender.TickAgent(37, init16, sender, string.Empty, 1.5f);
	sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.Duration;
	switch(result)
	{
		case BehaveResult.Success:
		{
			// When the decorator succeeds, node 17 is ticked once more. Its Success or Failure
			// becomes the result, and Running keeps the decorator going.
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
					// init16 turns false only on Running paths; Reset16 sets it back to true.
					init16 = false;
					return BehaveResult.Running;
				}
			}
		}
		// A Failure from the decorator resets the node and reports Success to sequence 14, which
		// then moves on.
		case BehaveResult.Failure:
		{
			Reset16(sender);
			return BehaveResult.Success;
		}
		default:
		{
			// While the decorator runs, node 17 is ticked. If node 17 finishes either way it is
			// reset and Running is still returned, so the walk restarts on later ticks.
			switch(Tick17(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
				{
					Reset17(sender);
					init16 = false;
					return BehaveResult.Running;
				}
				default:
				{
					init16 = false;
					return BehaveResult.Running;
				}
			}
		}
	}
}

/// <summary>
/// Resets the decorator through sender.ResetAgent, then node 17. Reset17 does nothing unless rst17
/// is set.
/// </summary>
private void Reset16(Tree sender)
{
	if(!rst16)
	{
		return;
	}
	init16 = true;
	sender.ResetAgent(37, sender, string.Empty, 1.5f);
	Reset17(sender);
	rst16 = false;
}

/// <summary>
/// Leaf with float parameter 1; records WalkRandomDir as the last ticked action.
/// </summary>
private BehaveResult Tick17(Tree sender)
{
	rst17 = true;
	SetActiveComponent(17);
	BehaveResult result = sender.TickAgent(35, init17, sender, string.Empty, 1);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.WalkRandomDir;
	init17 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset17(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset17(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset17(Tree sender)
{
	if(!rst17)
	{
		return;
	}
	init17 = true;
	sender.ResetAgent(35, sender, string.Empty, 1);
	rst17 = false;
}

/// <summary>
/// Final Stop leaf of sequence 14; its Success lets the sequence complete on the same tick.
/// </summary>
private BehaveResult Tick18(Tree sender)
{
	rst18 = true;
	SetActiveComponent(18);
	BehaveResult result = sender.TickAgent(29, init18, sender, string.Empty, 0);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
	init18 = result != BehaveResult.Running;
	if(result == BehaveResult.Success)
	{
		Reset18(sender);
		return BehaveResult.Success;
	}
	else if(result == BehaveResult.Failure)
	{
		Reset18(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset18(Tree sender)
{
	if(!rst18)
	{
		return;
	}
	init18 = true;
	sender.ResetAgent(29, sender, string.Empty, 0);
	rst18 = false;
}

}

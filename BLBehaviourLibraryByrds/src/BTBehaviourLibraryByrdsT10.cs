/*
 * Runs one fixed behaviour tree, named "FLYING/ManowarWanderFly", as a sequence of four steps: a
 * Stop action, a StartAnimation action with the string "swim", a Wait action with 5.0, and a
 * Duration decorator with 5.0 that keeps ticking a FlyRandomDirHorisontal action with 0.05. Tick
 * enters the root sequence Tick0, which usually ticks one child per call through the numbered
 * TickN methods. Each leaf calls sender.TickAgent with a numeric id, and TickAgent routes that id
 * to a registered init or tick forward delegate or, if there is none, to the agent itself. The
 * forward delegates are filled by the SetInitForward, SetTickForward and SetResetForward switches
 * or through ReflectForwards, and cleared by ResetForwards. Per-component rstN flags turn ResetN
 * into a no-op for components not ticked since their last reset, and a Reset called during a tick
 * is deferred until Tick0 returns.
 */
using System;

using Behave.Runtime;


/// <summary>
/// Each instance keeps its own sequence index, init flags and reset flags, so one instance tracks
/// one run of this tree at a time.
/// </summary>
public class BTBehaviourLibraryByrdsT10 : Tree
{
	// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Declaration)
	#region UserDefined Variables
	#endregion
	// #PROTECTED REGION END
	private float activeFloatParameter;
	/// <summary>
	/// Set only while Tick or Reset is running and set back to null afterwards.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Read from Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds, as an int, whichever of lastTickedAction or lastTickedDecorator was written most
	/// recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick0 runs; Reset checks it to decide whether to defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick; Tick then performs the reset after Tick0 has
	/// returned.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the TickAgent call in progress, exposed through TickInit.
	/// </summary>
	private bool init;
	
	// Forwards
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFFlyRandomDirHorisontal;
	private TickForward ATFFlyRandomDirHorisontal;
	private ResetForward ARFFlyRandomDirHorisontal;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	
	/// <summary>
	/// Puts the fields in their start state, initializes the runtime core, binds the base tree to
	/// the agent and, when reflectAgent is true, looks up forwards on the agent object.
	/// </summary>
	internal BTBehaviourLibraryByrdsT10(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = String.Empty;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		lastTickedAction =  BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator =  BLBehaviourLibraryByrds.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		Core.Init();
		if (resetRequest)
		{
		}
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryByrdsT10(IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// -1 until SetActiveComponent records the number, 0 to 5, of the component being ticked.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Forward id of the TickAgent or ResetAgent call in progress, -1 otherwise.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = String.Empty;
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	// Last ticked forwards evaluations
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
	
	// Decorator inits
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	
	/// <summary>
	/// Only initializes the runtime core; no agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryByrdsT10()
	{
		Behave.Runtime.Core.Init();
	}
	
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryByrds.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext
	{
		get { return (int) activeContext; }
		set { activeContext = (BLBehaviourLibraryByrds.ContextType) value; }
	}
	public override float Frequency { get { return 10.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override Object ActiveData
	{
		get { return activeData; }
	}
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	/// <summary>
	/// Writing either this or LastTickedDecorator also overwrites lastTicked. Example: writing 12
	/// here and then 18 to LastTickedDecorator leaves LastTicked at 18.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int) lastTickedAction; }
		set
		{
			lastTickedAction = (BLBehaviourLibraryByrds.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get { return (int) lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	public override string Name
	{
		get
		{
			return "FLYING/ManowarWanderFly";
		}
	}
	public override string ToString()
	{
		return (Name);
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
		get { return 61; }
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
	/// Always true; assigned values are ignored.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set {}
	}
	/// <summary>
	/// No component here refers to another tree, so the default case clears activeReferenceTree for
	/// every id.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::SetActiveComponent)
		switch (id)
		{
			default:
				activeReferenceTree = null;
				break;
		}
		// #PROTECTED REGION END
	}
	
	
	/// <summary>
	/// Exposes agent, data and tick time only for the duration of Tick0, then clears them before
	/// returning Tick0's result.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
	{
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick)
		// #PROTECTED REGION END
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult ret = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested from inside Tick0 runs here, after tickActive is false, so component
		// state is not reset while Tick0 is still walking it.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return ret;
	}
	
	/// <summary>
	/// When called during a tick, this only records the request and returns. Otherwise it resets
	/// the whole tree through Reset0, with agent and data set only for that call.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, System.Object data)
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
		// Once the components are reset, the last-ticked markers and the context return to
		// Unknown.
		lastTickedAction =  BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator =  BLBehaviourLibraryByrds.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Reset)
		// #PROTECTED REGION END
	}
	
	/// <summary>
	/// Records id, init and parameters for the duration of the call, dispatches on the id, and
	/// clears them again before returning. The ids are 12 StartAnimation, 13 Stop, 15 Wait, 8
	/// FlyRandomDirHorisontal and 18 Duration.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::TickAgent_Preprocess)
		// #PROTECTED REGION END
		BehaveResult ret = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 12:
				// The init forward runs only when init is true, and its Failure skips the tick
				// forward. Otherwise the tick forward runs in the same call, so a first tick both
				// initializes and ticks. Without a tick forward the agent ticks itself through
				// sender.ActiveAgent.
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					ret = ATFStartAnimation(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 13:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					ret = ATFStop(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 15:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					ret = ATFWait(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 8:
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDirHorisontal != null)
				{
					ret = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 18:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (DTFDuration != null)
				{
					ret = DTFDuration(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			// An id outside the five known ones is logged and reported as Failure.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				ret = BehaveResult.Failure;
				break;
				
		}
		// Because these are cleared here, ActiveID and the parameter properties hold values only
		// during a forward call.
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0.0f;
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::TickAgent_Postprocess)
		// #PROTECTED REGION END
		return ret;
	}
	
	/// <summary>
	/// For a known id with a reset forward set, calls that forward and returns at once. For known
	/// ids without one, and for unknown ids, the agent's own Reset runs instead.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::ResetAgent_Preprocess)
		// #PROTECTED REGION END
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 12:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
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
			case 8:
				if (ARFFlyRandomDirHorisontal != null)
				{
					ARFFlyRandomDirHorisontal(sender);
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
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0.0f;
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::ResetAgent_Postprocess)
		// #PROTECTED REGION END
	}
	
	/// <summary>
	/// Accepts exactly the five ids that TickAgent handles; any other id returns false and changes
	/// no field. Passing null clears that id's forward. SetTickForward and SetResetForward below
	/// follow the same id mapping.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 12:
				AIFStartAnimation = init;
				break;
			case 13:
				AIFStop = init;
				break;
			case 15:
				AIFWait = init;
				break;
			case 8:
				AIFFlyRandomDirHorisontal = init;
				break;
			case 18:
				DIFDuration = init;
				break;
			default:
				return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 12:
				ATFStartAnimation = tick;
				break;
			case 13:
				ATFStop = tick;
				break;
			case 15:
				ATFWait = tick;
				break;
			case 8:
				ATFFlyRandomDirHorisontal = tick;
				break;
			case 18:
				DTFDuration = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 12:
				ARFStartAnimation = reset;
				break;
			case 13:
				ARFStop = reset;
				break;
			case 15:
				ARFWait = reset;
				break;
			case 8:
				ARFFlyRandomDirHorisontal = reset;
				break;
			case 18:
				DRFDuration = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Passes each forward id, together with the name of the node it serves, to the base class; a
	/// null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) { return; }
		base.ReflectForwards(target, 13, "StopAction");
		base.ReflectForwards(target, 15, "WaitAction");
		base.ReflectForwards(target, 12, "StartAnimationAction");
		base.ReflectForwards(target, 8, "FlyRandomDirHorisontalAction");
		base.ReflectForwards(target, 18, "DurationDecorator");
	}
	/// <summary>
	/// Passes all fifteen forward fields by reference to Resources.ClearDelegate, each together
	/// with target.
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
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}
	
	// Black Box Sequence [Component(0)]
	private int idx0 = 0;
	// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick0_Local)
	// #PROTECTED REGION END
	private bool rst0 = true;
	
	/// <summary>
	/// Sequence over Stop, StartAnimation, Wait and Duration, selected by idx0. Example: with idx0
	/// at 0, Stop is ticked; if it succeeds, idx0 becomes 1 and Running is returned. The next Tick
	/// runs StartAnimation, and its success moves idx0 to 2.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marks the sequence as touched so that a later Reset0 does its work.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult e0;
		switch (idx0)
		{
			case 0:
				e0 = Tick5(sender);
				break;
			case 1:
				e0 = Tick1(sender);
				break;
			case 2:
				e0 = Tick4(sender);
				break;
			case 3:
				e0 = Tick2(sender);
				break;
			// An idx0 outside 0 to 3 resets the sequence and counts as Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (e0)
		{
			case BehaveResult.Success:
				idx0++;
				// After the fourth child succeeds, idx0 reaches 4, so the sequence resets and
				// reports Success.
				if (idx0 >= 4)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick0_PreReevaluation)
				// #PROTECTED REGION END
				if(idx0 -1 == 1)
				{
					return Tick0(sender);
				}
				return BehaveResult.Running;
			// A failing child ends the whole sequence with Failure and a reset, so the next Tick
			// starts again at Stop.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick0_PostSequenceChildRunning)
		// #PROTECTED REGION END
		return BehaveResult.Running;
	}
	/// <summary>
	/// Does nothing unless the sequence was ticked since its last reset. Otherwise it sets idx0
	/// back to 0 and calls each child's reset, and every child skips itself through its own rst
	/// flag if untouched.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) { return; }
		idx0 = 0;
		Reset5(sender);
		Reset1(sender);
		Reset4(sender);
		Reset2(sender);
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Reset0_Local)
		// #PROTECTED REGION END
		rst0 = false;
	}
	// StartAnimation(swim) [Component(1)]
	// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick1_Local)
	// #PROTECTED REGION END
	private bool rst1 = true;
	
	/// <summary>
	/// Ticks forward 12 with "swim". Success and Failure are returned after a reset, and Running is
	/// passed through.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult e0 = sender.TickAgent(12, init1, sender, "swim", 0.0f);
		sender.LastTickedAction = 12;
		// While the action is running, init1 stays false so later ticks skip its init forward.
		init1 = (e0 != BehaveResult.Running);
		if (e0 == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (e0 == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick1_PostRunningCheck)
		// #PROTECTED REGION END
		return BehaveResult.Running;
	}
	/// <summary>
	/// Sets init1 back to true and lets forward 12 reset through ResetAgent.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent(12, sender, "swim", 0.0f);
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Reset1_Local)
		// #PROTECTED REGION END
		rst1 = false;
	}
	// Duration(5) [Decorator(2)]
	// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick2_Local)
	// #PROTECTED REGION END
	private bool rst2 = true;
	
	/// <summary>
	/// Ticks the Duration forward with 5.0 and uses its result to decide how the
	/// FlyRandomDirHorisontal child is ticked.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult e0 = sender.TickAgent(18, init2, sender, String.Empty, 5.0f);
		sender.LastTickedDecorator = 18;
		switch (e0)
		{
			// While the decorator succeeds, the child's own Success or Failure finishes the
			// decorator with that result, and a running child keeps it Running.
			case BehaveResult.Success:
				BehaveResult e1 = Tick3(sender);
				switch (e1)
				{
					case BehaveResult.Success:
						Reset2(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset2(sender);
						return BehaveResult.Failure;
				}
	
				// init2 stays false from here until Reset2, so the decorator's init forward runs
				// once per run.
				init2 = false;
				// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick2_PostSuccessEvaluation)
				// #PROTECTED REGION END
				return BehaveResult.Running;
			// A failing decorator ends this step as Success rather than Failure, so the sequence
			// completes instead of aborting.
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Success;
			// While the decorator is Running, a child that finishes is reset on its own, so it
			// starts again on the next tick, and the decorator keeps returning Running.
			default:
				BehaveResult e2 = Tick3(sender);
				switch (e2)
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset3(sender);
						break;
				}
				init2 = false;
				// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick2_PostRunning)
				// #PROTECTED REGION END
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator's forward and then its child, and sets init2 back to true.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(18, sender, String.Empty, 5.0f);
		Reset3(sender);
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Reset2_Local)
		// #PROTECTED REGION END
		rst2 = false;
	}
	// FlyRandomDirHorisontal [Action(3)]
	// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick3_Local)
	// #PROTECTED REGION END
	private bool rst3 = true;
	
	/// <summary>
	/// Ticks forward 8 with 0.05; it follows the same Success, Failure and Running handling as the
	/// other leaves.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult e0 = sender.TickAgent(8, init3, sender, String.Empty, 0.05f);
		sender.LastTickedAction = 8;
		init3 = (e0 != BehaveResult.Running);
		if (e0 == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (e0 == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick3_PostRunningCheck)
		// #PROTECTED REGION END
		return BehaveResult.Running;
	}
	/// <summary>
	/// Sets init3 back to true; called by Reset2 and also by Tick2 alone when the child finishes
	/// while the decorator is still Running.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(8, sender, String.Empty, 0.05f);
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Reset3_Local)
		// #PROTECTED REGION END
		rst3 = false;
	}
	// Wait(5) [Action(4)]
	// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick4_Local)
	// #PROTECTED REGION END
	private bool rst4 = true;
	
	/// <summary>
	/// Ticks forward 15 with 5.0 and handles its result like the other leaves.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult e0 = sender.TickAgent(15, init4, sender, String.Empty, 5.0f);
		sender.LastTickedAction = 15;
		init4 = (e0 != BehaveResult.Running);
		if (e0 == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (e0 == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick4_PostRunningCheck)
		// #PROTECTED REGION END
		return BehaveResult.Running;
	}
	private void Reset4(Tree sender)
	{
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent(15, sender, String.Empty, 5.0f);
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Reset4_Local)
		// #PROTECTED REGION END
		rst4 = false;
	}
	// Stop [Action(5)]
	// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick5_Local)
	// #PROTECTED REGION END
	private bool rst5 = true;
	
	/// <summary>
	/// First step of the sequence: ticks forward 13 with no parameters and handles its result like
	/// the other leaves.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult e0 = sender.TickAgent(13, init5, sender, String.Empty, 0.0f);
		sender.LastTickedAction = 13;
		init5 = (e0 != BehaveResult.Running);
		if (e0 == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (e0 == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Tick5_PostRunningCheck)
		// #PROTECTED REGION END
		return BehaveResult.Running;
	}
	/// <summary>
	/// Sets init5 back to true and lets forward 13 reset through ResetAgent, but only if Stop was
	/// ticked since its last reset.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent(13, sender, String.Empty, 0.0f);
		// #PROTECTED REGION ID(BTBehaviourLibraryByrds::Reset5_Local)
		// #PROTECTED REGION END
		rst5 = false;
	}
}

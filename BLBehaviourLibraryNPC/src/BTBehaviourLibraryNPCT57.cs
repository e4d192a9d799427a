using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT57 : Tree
{
	#region Variables
	// ID of the last ticked component of the tree.
	private int activeComponent = -1;
	// ID of the last ticked action or decorator connected to the tree.
	private int activeID = -1;
	// String parameter of the last ticked action or decorator.
	private string activeStringParameter = string.Empty;
	// Float parameter of the last ticked action or decorator.
	private float activeFloatParameter;
	// The agent associated with the last tick call.
	private IAgent activeAgent;
	// The data associated with the last tick call.
	private object activeData;
	// The reference tree of the last ticked reference action.
	private Tree activeReferenceTree;
	// The context ID of the last ticked context.
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	// The time the last Tick call was finished.
	private float lastTickTime;
	// The last ticked action.
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	// The last ticked decorator.
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	// The behaviour library component associated with the last tick call.
	private int lastTicked;
	// True, if the tree is currently ticking.
	private bool tickActive;
	// True, if the tree is going to be reset after tick.
	private bool resetRequest;
	// True, if all running nodes will be evaluated again.
	private bool init;
	// Forward of action StopAction.
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	// Forward of action StartAnimationAction.
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	// Forward of action WaitAction.
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	// Forward of action AttackWizardAction.
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	// Forward of action LookAtTargetAction.
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	// Forward of action SeekTargetAction.
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	// Forward of action AnimateWizardAction.
	private TickForward AIFAnimateWizard;
	private TickForward ATFAnimateWizard;
	private ResetForward ARFAnimateWizard;
	// Forward of decorator DurationDecorator.
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	// Component variables
	// Sequence 0 execution status.
	private int idx0;
	// Indicates whether the sequence 0 was reset.
	private bool rst0;
	// Sequence 1 execution status.
	private int idx1;
	// Indicates whether the sequence 1 was reset.
	private bool rst1;
	// StopAction 2 init bool.
	private bool init2 = true;
	// Indicates whether the StopAction 2 was reset.
	private bool rst2;
	// DurationDecorator 3 init bool.
	private bool init3 = true;
	// Indicates whether the DurationDecorator 3 was reset.
	private bool rst3;
	// LookAtTargetAction 4 init bool.
	private bool init4 = true;
	// Indicates whether the LookAtTargetAction 4 was reset.
	private bool rst4;
	// AnimateWizardAction 5 init bool.
	private bool init5 = true;
	// Indicates whether the AnimateWizardAction 5 was reset.
	private bool rst5;
	// WaitAction 6 init bool.
	private bool init6 = true;
	// Indicates whether the WaitAction 6 was reset.
	private bool rst6;
	// AttackWizardAction 7 init bool.
	private bool init7 = true;
	// Indicates whether the AttackWizardAction 7 was reset.
	private bool rst7;
	// WaitAction 8 init bool.
	private bool init8 = true;
	// Indicates whether the WaitAction 8 was reset.
	private bool rst8;
	// Sequence 9 execution status.
	private int idx9;
	// Indicates whether the sequence 9 was reset.
	private bool rst9;
	// StartAnimationAction 10 init bool.
	private bool init10 = true;
	// Indicates whether the StartAnimationAction 10 was reset.
	private bool rst10;
	// DurationDecorator 11 init bool.
	private bool init11 = true;
	// Indicates whether the DurationDecorator 11 was reset.
	private bool rst11;
	// SeekTargetAction 12 init bool.
	private bool init12 = true;
	// Indicates whether the SeekTargetAction 12 was reset.
	private bool rst12;
	#endregion
	#region BehaviourLibrary
	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="agent">Default agent.</param>
	/// <param name="reflectAgent">Set this to false to disable method binding.</param>
	internal BTBehaviourLibraryNPCT57(IAgent agent, bool reflectAgent)
	{
		// Core setup runs before Init so the tree is bound to the agent only once the runtime is
		// ready. Method binding by reflection comes last and can be turned off with reflectAgent.
		Core.Init();
		Init(agent);
		if (reflectAgent)
			ReflectForwards(agent);
	}
	/// <summary>
	/// Constructor.
	/// </summary>
	internal BTBehaviourLibraryNPCT57(IAgent agent)
		: this(agent, true)
	{
	}
	/// <summary>
	/// Constructor.
	/// </summary>
	internal BTBehaviourLibraryNPCT57()
	{
		// This constructor does only the core setup. It neither binds an agent nor reflects
		// forwards, so the caller has to do both before the first tick.
		Core.Init();
	}
	/// <summary>
	/// Returns the type of the action enum in the corresponding behaviour library
	/// </summary>
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}
	/// <summary>
	/// True, if the tree is ticking.
	/// </summary>
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	/// <summary>
	/// Returns or sets the active context of the behaviour library reference.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}
	/// <summary>
	/// Returns the tick frequency of the tree.
	/// </summary>
	public override float Frequency
	{
		// Five ticks per second, so ticks are 0.2 apart.
		get { return 5f; }
	}
	/// <summary>
	/// Returns the id of the last ticked action node.
	/// </summary>
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	/// <summary>
	/// String parameter of the last ticked action node.
	/// </summary>
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	/// <summary>
	/// Float parameter of the last ticked action node.
	/// </summary>
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}
	/// <summary>
	/// Returns the active agent of evaluation.
	/// </summary>
	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}
	/// <summary>
	/// Returns the active data of evaluation.
	/// </summary>
	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	/// <summary>
	/// Returns the id of the last ticked action or decorator.
	/// </summary>
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	/// <summary>
	/// Returns or sets the last ticked action in the selected sub-tree. This property is only meaningful for trees used as reference trees in other behaviours.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		// Setting the last action also makes lastTicked that action's ID, and the decorator setter
		// does the same, so lastTicked holds whichever was set last.
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Returns or sets the last ticked decorator in the selected sub-tree. This property is only meaningful for trees used as reference trees in other behaviours.
	/// </summary>
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	/// <summary>
	/// Returns the LastTickTime.
	/// </summary>
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	/// <summary>
	/// Returns the name of the tree.
	/// </summary>
	public override string Name
	{
		get { return "NPC/ShipVikingShoot"; }
	}
	/// <summary>
	/// Returns the name of the tree.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
	/// <summary>
	/// Returns the active component (where the last tick or reset request came from).
	/// </summary>
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	/// <summary>
	/// True, if all running nodes are going to be evaluated again.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}
	/// <summary>
	/// Returns the reference tree of the selected action. This is only available if the active node is a reference action.
	/// </summary>
	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	/// <summary>
	/// Returns the required data size in bytes.
	/// </summary>
	public override int DataSize
	{
		get
		{
			// The fixed size in bytes this tree reports to the runtime.
			return 90;
		}
	}
	/// <summary>
	/// Returns True, if the debug data of the Tree is requestable from the unmanaged Behave Runtime.
	/// </summary>
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}
	/// <summary>
	/// Returns the generated asset data of the BehaviourLibrary.
	/// </summary>
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	/// <summary>
	/// Is the tree connected with the runtime code of the BehaviourLibrary?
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
	/// Sets the active component.
	/// </summary>
	/// <param name="id">Component ID.</param>
	private void SetActiveComponent(int id)
	{
		// A change of component clears the reference tree, because this tree has no reference
		// actions to fill it.
		activeComponent = id;
		activeReferenceTree = null;
	}
	/// <summary>
	/// Tick method called by the Scheduler.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// tickActive stays true for the whole evaluation. Reset checks it, so a reset asked for
		// from inside the tree is deferred rather than run while nodes are mid-tick.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		// Active data and agent are cleared before any deferred reset. Reset then sets them again
		// from its own arguments.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A reset requested during the tick runs only now, after the tick has finished. The tick's
		// result is still returned unchanged.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Reset method called by the Scheduler.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// While ticking, only the request is recorded; Tick performs the reset once evaluation
		// ends. Resetting here would clear sequence indices and init flags of nodes that are still
		// on the call stack.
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
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		// The last ticked action, decorator and context return to Unknown, so nothing from before
		// the reset is reported afterwards.
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	/// <summary>
	/// Ticks an action node of the tree.
	/// </summary>
	/// <param name="id">Node ID.</param>
	/// <param name="sender">Tree that called this method.</param>
	/// <returns>Result of the tick.</returns>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// IDs here are action and decorator IDs from the behaviour library, not the component
		// numbers used by the Tick and Reset methods. For example, component 2 ticks action 13.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 8:
				// The init forward is called only when init is true, which is on a node's first
				// tick and on the tick after it finished. If it fails, the tick forward is
				// skipped. With no tick forward bound, the agent's own Tick handles the action.
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFLookAtTarget != null)
				{
					result = ATFLookAtTarget(sender);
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
			case 2:
				if (init && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFAnimateWizard != null)
				{
					result = ATFAnimateWizard(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 13:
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
			case 10:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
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
			case 16:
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
			// ID 19 is the only decorator. Both DurationDecorator components, 3 and 11, reach this
			// case and differ only in the float parameter they pass.
			case 19:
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
			// An ID with no case here is logged and treated as Failure. The enclosing sequence
			// then resets and fails too.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// The active ID and parameters are only valid during the call, so a later query outside a
		// tick sees -1, an empty string and zero.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}
	/// <summary>
	/// Resets an action node of the tree .
	/// </summary>
	/// <param name="id">Node ID.</param>
	/// <param name="sender">Tree that called this method.</param>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// A bound reset forward replaces the agent's Reset for that ID. The early return skips
			// clearing the string and float parameters, which keep their last values until the
			// next call.
			case 8:
				if (ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender);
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
			case 2:
				if (ARFAnimateWizard != null)
				{
					ARFAnimateWizard(sender);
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
			case 12:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 10:
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 16:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 19:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			// Unknown IDs are not rejected here. Like IDs with no reset forward, they fall through
			// to the agent's own Reset.
			default:
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	#region Forwards
	/// <summary>
	/// SetInitForward, SetTickForward and SetResetForward return false for an ID this tree does not
	/// use, and then nothing is stored.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 8:
				AIFLookAtTarget = init;
				break;
			case 4:
				AIFAttackWizard = init;
				break;
			case 2:
				AIFAnimateWizard = init;
				break;
			case 13:
				AIFStop = init;
				break;
			case 12:
				AIFStartAnimation = init;
				break;
			case 10:
				AIFSeekTarget = init;
				break;
			case 16:
				AIFWait = init;
				break;
			case 19:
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
			case 8:
				ATFLookAtTarget = tick;
				break;
			case 4:
				ATFAttackWizard = tick;
				break;
			case 2:
				ATFAnimateWizard = tick;
				break;
			case 13:
				ATFStop = tick;
				break;
			case 12:
				ATFStartAnimation = tick;
				break;
			case 10:
				ATFSeekTarget = tick;
				break;
			case 16:
				ATFWait = tick;
				break;
			case 19:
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
			case 8:
				ARFLookAtTarget = reset;
				break;
			case 4:
				ARFAttackWizard = reset;
				break;
			case 2:
				ARFAnimateWizard = reset;
				break;
			case 13:
				ARFStop = reset;
				break;
			case 12:
				ARFStartAnimation = reset;
				break;
			case 10:
				ARFSeekTarget = reset;
				break;
			case 16:
				ARFWait = reset;
				break;
			case 19:
				DRFDuration = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// A null target binds nothing and leaves existing forwards in place. Each name is paired with
	/// the same library ID that TickAgent and ResetAgent switch on.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 13, "StopAction");
			ReflectForwards(target, 12, "StartAnimationAction");
			ReflectForwards(target, 16, "WaitAction");
			ReflectForwards(target, 4, "AttackWizardAction");
			ReflectForwards(target, 8, "LookAtTargetAction");
			ReflectForwards(target, 10, "SeekTargetAction");
			ReflectForwards(target, 2, "AnimateWizardAction");
			ReflectForwards(target, 19, "DurationDecorator");
		}
	}
	/// <summary>
	/// ClearDelegate is called with the target on all 24 forward slots, so no slot is skipped when
	/// forwards are dropped.
	/// </summary>
	public override void ResetForwards(object target)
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
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAnimateWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAnimateWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAnimateWizard, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}
	#endregion Forwards
	#region Nodes
	/// <summary>
	/// Tick method of a component.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// rst0 marks this node as ticked since its last reset. Reset0 does nothing while it is
		// false, which keeps repeated resets from reaching the agents again.
		rst0 = true;
		BehaveResult result;
		SetActiveComponent(0);
		// The root is a sequence of two sub-trees: component 1 (stop, look, animate, wait, shoot,
		// wait), then component 9 (forward animation, then seek). Component 9 is ticked only after
		// component 1 has succeeded.
		switch (idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick9(sender);
				break;
			// An out-of-range index only occurs if state is left stale. The node resets and
			// reports Success instead of ticking a child.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				// Each child that succeeds moves the sequence on by one, and the next child is
				// ticked on the following tick, not in this one. With two children, the second
				// success ends the sequence.
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// Any child failure resets the whole sequence, so the next tick starts again at the
			// first child.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method of a component.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		// Children are reset in order. Each Reset returns at once if that child was not ticked
		// since its last reset.
		Reset1(sender);
		Reset9(sender);
		rst0 = false;
	}
	/// <summary>
	/// Tick method of a component.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		BehaveResult result;
		SetActiveComponent(1);
		// Six steps in order: stop, look at the target for a limited time, the "attack" animation,
		// a wait with 0.6, "ShootArrow", and a wait with 0.3. One step advances per successful
		// tick.
		switch (idx1)
		{
			case 0:
				result = Tick2(sender);
				break;
			case 1:
				result = Tick3(sender);
				break;
			case 2:
				result = Tick5(sender);
				break;
			case 3:
				result = Tick6(sender);
				break;
			case 4:
				result = Tick7(sender);
				break;
			case 5:
				result = Tick8(sender);
				break;
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx1++;
				// idx1 reaches 6 only after the sixth child succeeds. The sequence then resets and
				// reports Success to the root.
				if (idx1 >= 6)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method of a component.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst1 = false;
	}
	/// <summary>
	/// Tick method of action StopAction
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// init2 is true on the first tick and after any finished run. It stays false only while
		// the action keeps returning Running, so the init forward runs once per execution.
		BehaveResult result = sender.TickAgent(13, init2, sender, string.Empty, 0.0f);
		// This goes through the property setter, which also updates lastTicked.
		sender.LastTickedAction = 13;
		init2 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method of action StopAction
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.0f);
		rst2 = false;
	}
	/// <summary>
	/// Tick method of decorator DurationDecorator
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// The decorator receives 0.3 as its float parameter. Its result decides whether the child
		// LookAtTarget is still ticked.
		BehaveResult result = sender.TickAgent(19, init3, sender, string.Empty, 0.3f);
		sender.LastTickedDecorator = 19;
		switch (result)
		{
			// On decorator Success, the child's own result decides the outcome, and a finished
			// child also resets the decorator.
			case BehaveResult.Success:
				switch (Tick4(sender))
				{
					case BehaveResult.Failure:
						Reset3(sender);
						return BehaveResult.Failure;
					case BehaveResult.Success:
						Reset3(sender);
						return BehaveResult.Success;
				}
				// init3 is cleared so the decorator's init forward is not called again until this
				// node is reset.
				init3 = false;
				return BehaveResult.Running;
			// Decorator Failure ends this node with Success, not Failure. The child is reset
			// through Reset3, and the sequence moves on whatever the child was doing.
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
			// While the decorator runs, the child is ticked every time. If the child finishes,
			// only the child is reset, so it starts over on the next tick while the decorator
			// keeps running.
			default:
				switch (Tick4(sender))
				{
					case BehaveResult.Failure:
					case BehaveResult.Success:
						Reset4(sender);
						break;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset method of decorator DurationDecorator
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(19, sender, string.Empty, 0.3f);
		// Resetting the decorator always resets its child too, so LookAtTarget never keeps a
		// half-run state past the decorator.
		Reset4(sender);
		rst3 = false;
	}
	/// <summary>
	/// Tick method of action LookAtTargetAction
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(8, init4, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 8;
		init4 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method of action LookAtTargetAction
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(8, sender, string.Empty, 0.0f);
		rst4 = false;
	}
	/// <summary>
	/// Tick method of action AnimateWizardAction
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// "attack" and the float parameter are passed unchanged to the AnimateWizard forward or to
		// the agent.
		BehaveResult result = sender.TickAgent(2, init5, sender, "attack", 0.0f);
		sender.LastTickedAction = 2;
		init5 = (result != BehaveResult.Running);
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
	}
	/// <summary>
	/// Reset method of action AnimateWizardAction
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(2, sender, "attack", 0.0f);
		rst5 = false;
	}
	/// <summary>
	/// Tick method of action WaitAction
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// WaitAction with 0.6. Component 8 uses the same library ID 16 with 0.3, so both waits
		// share one set of forwards and differ only by the parameter.
		BehaveResult result = sender.TickAgent(16, init6, sender, string.Empty, 0.6f);
		sender.LastTickedAction = 16;
		init6 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method of action WaitAction
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(16, sender, string.Empty, 0.6f);
		rst6 = false;
	}
	/// <summary>
	/// Tick method of action AttackWizardAction
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// "ShootArrow" is passed as the string parameter to the AttackWizard forward or to the
		// agent.
		BehaveResult result = sender.TickAgent(4, init7, sender, "ShootArrow", 0.0f);
		sender.LastTickedAction = 4;
		init7 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method of action AttackWizardAction
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(4, sender, "ShootArrow", 0.0f);
		rst7 = false;
	}
	/// <summary>
	/// Tick method of action WaitAction
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(16, init8, sender, string.Empty, 0.3f);
		sender.LastTickedAction = 16;
		init8 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset8(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method of action WaitAction
	/// </summary>
	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(16, sender, string.Empty, 0.3f);
		rst8 = false;
	}
	/// <summary>
	/// Tick method of a component.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		BehaveResult result;
		SetActiveComponent(9);
		// Two steps in order: StartAnimation with "Forward", then SeekTarget under a
		// DurationDecorator with 0.2.
		switch (idx9)
		{
			case 0:
				result = Tick10(sender);
				break;
			case 1:
				result = Tick11(sender);
				break;
			default:
				Reset9(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx9++;
				if (idx9 >= 2)
				{
					Reset9(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method of a component.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		idx9 = 0;
		Reset10(sender);
		Reset11(sender);
		rst9 = false;
	}
	/// <summary>
	/// Tick method of action StartAnimationAction
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(12, init10, sender, "Forward", 0.0f);
		sender.LastTickedAction = 12;
		init10 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method of action StartAnimationAction
	/// </summary>
	private void Reset10(Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent(12, sender, "Forward", 0.0f);
		rst10 = false;
	}
	/// <summary>
	/// Tick method of decorator DurationDecorator
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		// The same decorator ID as component 3, but with 0.2. Its init flag and reset flag are
		// separate, so the two decorator nodes do not share state.
		BehaveResult result = sender.TickAgent(19, init11, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 19;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick12(sender))
				{
					case BehaveResult.Failure:
						Reset11(sender);
						return BehaveResult.Failure;
					case BehaveResult.Success:
						Reset11(sender);
						return BehaveResult.Success;
				}
				init11 = false;
				return BehaveResult.Running;
			// As in component 3, the decorator ending with Failure makes this node succeed, which
			// ends the seek step and the sub-tree successfully.
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Success;
			// Seek runs while the decorator runs. A finished seek is reset so it begins again on
			// the next tick.
			default:
				switch (Tick12(sender))
				{
					case BehaveResult.Failure:
					case BehaveResult.Success:
						Reset12(sender);
						break;
				}
				init11 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset method of decorator DurationDecorator
	/// </summary>
	private void Reset11(Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(19, sender, string.Empty, 0.2f);
		Reset12(sender);
		rst11 = false;
	}
	/// <summary>
	/// Tick method of action SeekTargetAction
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		// SeekTarget receives 1.0 as its float parameter, unchanged on every tick and reset.
		BehaveResult result = sender.TickAgent(10, init12, sender, string.Empty, 1.0f);
		sender.LastTickedAction = 10;
		init12 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method of action SeekTargetAction
	/// </summary>
	private void Reset12(Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent(10, sender, string.Empty, 1.0f);
		rst12 = false;
	}
	#endregion Nodes
	#endregion
}

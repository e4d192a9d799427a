/*
 * Runs a three-step sequence for one agent: action 13, then action 12 with the string parameter
 * "IdleWithoutStaff", then action 8. After each child succeeds, Tick0 calls itself again, so if
 * every action succeeds at once, all three run within a single Tick. Tick sets the agent and data,
 * and TickAgent sends each id to its bound init and tick forwards, or falls back to the sender's
 * ActiveAgent. The rst flags limit resets to nodes that have ticked since the last reset. Forwards
 * come from ReflectForwards in the agent constructor or from the Set*Forward methods, and
 * ResetForwards clears them.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT93 : Tree {

	private float                   activeFloatParameter;
	/// <summary>
	/// Tick and Reset set activeAgent and activeData for the length of the call and set them back
	/// to null afterwards.
	/// </summary>
	private IAgent                  activeAgent;
	private object                  activeData;
	private Tree                    activeReferenceTree;
	private float                   lastTickTime;
	private int                     lastTicked;
	/// <summary>
	/// Set only while Tick runs; Reset reads it to decide whether to defer itself through
	/// resetRequest.
	/// </summary>
	private bool                    tickActive          = false;
	private bool                    resetRequest        = false;
	/// <summary>
	/// Copy of the init argument of the TickAgent call in progress, exposed as TickInit.
	/// </summary>
	private bool                    init                = false;
	/// <summary>
	/// Each of the three actions has an init forward (AIF), a tick forward (ATF) and a reset
	/// forward (ARF). A null delegate makes TickAgent or ResetAgent use sender.ActiveAgent instead.
	/// </summary>
	private TickForward             AIFStop;
	private TickForward             ATFStop;
	private ResetForward            ARFStop;
	private TickForward             AIFStartAnimation;
	private TickForward             ATFStartAnimation;
	private ResetForward            ARFStartAnimation;
	private TickForward             AIFLookAtTarget;
	private TickForward             ATFLookAtTarget;
	private ResetForward            ARFLookAtTarget;


	/// <summary>
	/// -1 marks that no component and no action id is active.
	/// </summary>
	private int    activeComponent = -1;
	private int    activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	internal BTBehaviourLibraryNPCT93(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

		// All three init flags start true, so each child's first TickAgent call passes init =
		// true.
		init1 = true;
		init2 = true;
		init3 = true;

		// Init and ReflectForwards run only in this constructor; with the parameterless
		// constructor, all nine forwards stay null.
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryNPCT93(IAgent agent) : this(agent, true) {}

#pragma warning disable 0219 // local variable assigned but not used

	/// <summary>
	/// Creates the tree without an agent; forwards stay unbound until the Set*Forward methods are
	/// called.
	/// </summary>
	internal BTBehaviourLibraryNPCT93()
	{
		Core.Init();
	}
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}
	public override bool TickActive
	{
		get { return tickActive; }
	}
	public override int ActiveContext
	{
		get { return (int) activeContext; }
		set { activeContext = (BLBehaviourLibraryNPC.ContextType) value; }
	}
	public override float Frequency
	{
		get { return 1; }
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
		get { return (int) lastTickedAction;  }
		// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
		// LastTicked reports the most recent of the two.
		set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType) value;  lastTicked = (int) lastTickedAction; }
	}
	public override int LastTickedDecorator
	{
		get { return (int) lastTickedDecorator;  }
		set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType) value;  lastTicked = (int) lastTickedDecorator; }
	}
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	public override string Name
	{
		get { return "NPC/WizardFacePlayer"; }
	}
	public override string ToString()
	{
		return this.Name;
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
		get { return 51; }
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
		set { }
	}

	/// <summary>
	/// Switching components always clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	/// <summary>
	/// A Reset that arrives during Tick0 only sets resetRequest. It is carried out here after
	/// tickActive is cleared, with the same agent and data, so the sequence state is not wiped
	/// while Tick0 is still walking it.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult resultValue = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return resultValue;
	}
	/// <summary>
	/// When no tick is in progress, this runs Reset0 with the agent and data set, then returns the
	/// last-ticked action, last-ticked decorator and context to Unknown; lastTicked is not cleared.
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
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	/// <summary>
	/// The id, init flag and parameters are stored first so that forwards and agents can read them
	/// through ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter while the call
	/// runs.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult resultValue = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 13:
			// Only a Failure from the init forward stops here. Any other result lets the tick
			// forward run in the same call, so the init forward's Success is not returned on its
			// own.
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				resultValue = BehaveResult.Failure;
			}
			else if (ATFStop != null)
			{
				resultValue = ATFStop(sender);
			}
			else
			{
				// With no tick forward bound, the sender's ActiveAgent ticks the action instead.
				resultValue = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				resultValue = BehaveResult.Failure;
			}
			else if (ATFStartAnimation != null)
			{
				resultValue = ATFStartAnimation(sender);
			}
			else
			{
				resultValue = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 8:
			if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
			{
				resultValue = BehaveResult.Failure;
			}
			else if (ATFLookAtTarget != null)
			{
				resultValue = ATFLookAtTarget(sender);
			}
			else
			{
				resultValue = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Any id other than 13, 12 or 8 is logged and returns Failure.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			resultValue = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return resultValue;
	}
	/// <summary>
	/// A bound reset forward is called and the method returns at once. An unbound forward, or an id
	/// not listed here (which is not logged), falls through to resetting the sender's ActiveAgent.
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
		case 12:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
				break;
		case 8:
			if (ARFLookAtTarget != null)
			{
				ARFLookAtTarget(sender);
				activeID = -1;
				return;
			}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	/// <summary>
	/// Stores the init forward for 13, 12 or 8 and returns true; any other id returns false and
	/// leaves every field as it was.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 13:
			AIFStop = init;
			break;
		case 12:
			AIFStartAnimation = init;
			break;
		case 8:
			AIFLookAtTarget = init;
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
		case 13:
			ATFStop = tick;
			break;
		case 12:
			ATFStartAnimation = tick;
			break;
		case 8:
			ATFLookAtTarget = tick;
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
		case 13:
			ARFStop = reset;
			break;
		case 12:
			ARFStartAnimation = reset;
			break;
		case 8:
			ARFLookAtTarget = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Nothing happens for a null target; otherwise each of the three ids is passed with its name
	/// to the three-argument overload.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) {
			return;
		}

		ReflectForwards(target, 13, "StopAction");
		ReflectForwards(target, 12, "StartAnimationAction");
		ReflectForwards(target, 8, "LookAtTargetAction");
	}
	/// <summary>
	/// All nine delegate fields are passed by ref, with target, to Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFLookAtTarget, target);
		Resources.ClearDelegate(ref ATFLookAtTarget, target);
		Resources.ClearDelegate(ref ARFLookAtTarget, target);
	}

/// <summary>
/// idx0 selects the child to tick. rst0 to rst3 mark nodes ticked since their last reset. init1 to
/// init3 tell whether the next TickAgent call for a child starts a new run.
/// </summary>
int idx0;
	bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;

	/// <summary>
	/// Example: Tick1 returns Success, idx0 becomes 1, and Tick0 calls itself, which runs Tick2. If
	/// Tick2 returns Running, that Running is returned and idx0 stays 1. On the next Tick, Tick2
	/// returns Success, idx0 becomes 2, and Tick0 recurses into Tick3. If Tick3 returns Success,
	/// idx0 becomes 3, Reset0 runs and Success is returned. The recursion is at most three levels
	/// deep.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result2;
		switch (idx0)
		{
		case 0:
		result2 = Tick1(sender);
		break;
		case 1:
		result2 = Tick2(sender);
		break;
		case 2:
		result2 = Tick3(sender);
		break;
		default:
		{
// An idx0 outside 0 to 2 resets the sequence and reports Success.
Reset0(sender);
return BehaveResult.Success;
}
		}
		switch ((BehaveResult) result2)
		{
		case BehaveResult.Success:
		idx0++;
		if (idx0 >= 3)
		{
			Reset0(sender);
			return BehaveResult.Success;
		}
		else
		{
			// idx0 - 1 is the index of the child that just succeeded. Both remaining cases
			// re-enter Tick0, which sets rst0 again and ticks the next child in the same Tick.
			switch (idx0 - 1)
		{
		case 0:
		return Tick0(sender);
		case 1:
		return Tick0(sender);
		}
		return BehaveResult.Running;
		}
		// A Failure from any child resets the whole sequence, so the next Tick starts again at
		// action 13.
		case BehaveResult.Failure:
		Reset0(sender);
		return BehaveResult.Failure;
		default :
		return BehaveResult.Running;
		}
		
	}
	/// <summary>
	/// Without rst0 this returns at once. Otherwise it rewinds idx0 to 0 and resets all three
	/// children, each of which skips ResetAgent if it has not ticked since its last reset.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
			Reset1(sender);
			Reset2(sender);
			Reset3(sender);
		rst0 = false;
	}

	BehaveResult Tick1(Tree sender)
	{
		// Setting rst1 ensures that a later Reset1 will call ResetAgent(13).
		rst1 = true;
		SetActiveComponent(1);
	BehaveResult result2 = sender.TickAgent(13, init1, sender, string.Empty, 0);
	sender.LastTickedAction = 13;
	// Example: init1 is true on the first call. A Running result sets it to false, so the init
	// forward is skipped until the run ends with Success or Failure.
	init1 = result2 != BehaveResult.Running;
	if (result2 == BehaveResult.Success)
	{
		// Reset1 runs after every completed run, so ResetAgent(13) follows each Success or Failure
		// and init1 goes back to true.
		Reset1(sender);
		return BehaveResult.Success;
	}
	else if (result2 == BehaveResult.Failure)
	{
		Reset1(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
	}
	void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
			sender.ResetAgent(13, sender, string.Empty, 0);
		rst1 = false;
	}
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
	// Action 12 receives "IdleWithoutStaff" as its string parameter; Reset2 passes the same value
	// to ResetAgent.
	BehaveResult result2 = sender.TickAgent(12, init2, sender, "IdleWithoutStaff", 0);
	sender.LastTickedAction = 12;
	init2 = result2 != BehaveResult.Running;
	if (result2 == BehaveResult.Success)
	{
		Reset2(sender);
		return BehaveResult.Success;
	}
	else if (result2 == BehaveResult.Failure)
	{
		Reset2(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
	}
	void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
			sender.ResetAgent(12, sender, "IdleWithoutStaff", 0);
		rst2 = false;
	}
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
	// The last child runs action 8 with an empty string parameter; its Success completes the
	// sequence in Tick0.
	BehaveResult result2 = sender.TickAgent(8, init3, sender, string.Empty, 0);
	sender.LastTickedAction = 8;
	init3 = result2 != BehaveResult.Running;
	if (result2 == BehaveResult.Success)
	{
		Reset3(sender);
		return BehaveResult.Success;
	}
	else if (result2 == BehaveResult.Failure)
	{
		Reset3(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
	}
	void Reset3(Tree sender)
	{
		// Skipped unless Tick3 has run since the last reset; otherwise it restores init3 and
		// resets action 8.
		if (!rst3) return;
		init3 = true;
			sender.ResetAgent(8, sender, string.Empty, 0);
		rst3 = false;
	}
}

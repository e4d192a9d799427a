/*
 * Runs a two-step sequence for one agent: action 12 with the string parameter "Run", then action
 * 7, moving on by at most one step per Tick. Tick stores the agent and data and drives Tick0,
 * which uses idx0 to pick the child. Each child calls TickAgent, which runs the init and tick
 * forward delegates bound for that id, or falls back to the sender's ActiveAgent. The rst flags
 * record which nodes have run, so Reset0 and the child resets call ResetAgent only for nodes
 * ticked since the last reset. The agent constructor binds forwards through ReflectForwards, the
 * Set*Forward methods replace them, and ResetForwards clears them.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT92 : Tree {

	private float                   activeFloatParameter;
	/// <summary>
	/// Tick and Reset set activeAgent and activeData for the length of the call and null them
	/// afterwards, so forwards and agents can only read them through the properties during that
	/// call.
	/// </summary>
	private IAgent                  activeAgent;
	private object                  activeData;
	private Tree                    activeReferenceTree;
	private float                   lastTickTime;
	private int                     lastTicked;
	/// <summary>
	/// tickActive is true only while Tick is running; Reset checks it and, if it is set, records
	/// resetRequest instead of resetting.
	/// </summary>
	private bool                    tickActive          = false;
	private bool                    resetRequest        = false;
	/// <summary>
	/// Holds the init flag of the TickAgent call in progress; TickInit exposes it.
	/// </summary>
	private bool                    init                = false;
	/// <summary>
	/// For each action there are three delegates: AIF runs when TickAgent gets init = true, ATF
	/// runs on each tick, and ARF runs on reset. A null delegate makes TickAgent or ResetAgent fall
	/// back to sender.ActiveAgent.
	/// </summary>
	private TickForward             AIFStartAnimation;
	private TickForward             ATFStartAnimation;
	private ResetForward            ARFStartAnimation;
	private TickForward             AIFEvadeTarget;
	private TickForward             ATFEvadeTarget;
	private ResetForward            ARFEvadeTarget;


	/// <summary>
	/// -1 means no component and no action id is active.
	/// </summary>
	private int    activeComponent = -1;
	private int    activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	internal BTBehaviourLibraryNPCT92(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

		// The init flags start true, so the first TickAgent call for each child passes init = true
		// and can run its init forward.
		init1 = true;
		init2 = true;

		// Only this constructor calls Init and can reflect forwards; the parameterless constructor
		// leaves every forward null.
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryNPCT92(IAgent agent) : this(agent, true) {}

#pragma warning disable 0219 // local variable assigned but not used

	internal BTBehaviourLibraryNPCT92()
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
		// Both LastTickedAction and LastTickedDecorator also write lastTicked, so LastTicked holds
		// whichever of the two was set last.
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
		get { return "NPC/WizardEvade"; }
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
		get { return 46; }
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
	/// Changing the component also clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	/// <summary>
	/// If Reset is called while Tick0 is still running, it only sets resetRequest; the reset is
	/// applied here once tickActive is false again, so idx0 and the rst flags are not cleared in
	/// the middle of evaluation.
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
	/// When no tick is running, this runs Reset0 with the agent and data available, then puts the
	/// last-ticked action, last-ticked decorator and context back to Unknown; lastTicked is left as
	/// it is.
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
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult resultValue = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 12:
			// Only a Failure from the init forward ends the call early. Any other init result
			// falls through to the tick forward in the same call: with init true, AIF returning
			// Success and ATF returning Running, the result is Running.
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
				// With no tick forward bound, the sender's ActiveAgent is ticked instead.
				resultValue = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 7:
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
			{
				resultValue = BehaveResult.Failure;
			}
			else if (ATFEvadeTarget != null)
			{
				resultValue = ATFEvadeTarget(sender);
			}
			else
			{
				resultValue = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An id other than 12 or 7 logs an error and fails.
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
	/// A bound reset forward is called and the method returns early. Otherwise, and for any id not
	/// handled here (which is not logged), the sender's ActiveAgent is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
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
		case 7:
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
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
	/// Returns false and changes no field for an id this tree does not use; the same holds for
	/// SetTickForward and SetResetForward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 12:
			AIFStartAnimation = init;
			break;
		case 7:
			AIFEvadeTarget = init;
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
		case 7:
			ATFEvadeTarget = tick;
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
		case 7:
			ARFEvadeTarget = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// A null target does nothing; otherwise each action id is passed with its name to the
	/// three-argument overload.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) {
			return;
		}

		ReflectForwards(target, 12, "StartAnimationAction");
		ReflectForwards(target, 7, "EvadeTargetAction");
	}
	/// <summary>
	/// Each of the six delegate fields is passed by ref, together with target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
	}

/// <summary>
/// idx0 is the index of the child to tick. rstN is set when node N ticks and cleared by its reset.
/// initN tells whether the next TickAgent call for child N starts a new run.
/// </summary>
int idx0;
	bool rst0;
	bool rst1;
	bool rst2;
	bool init1 = true;
	bool init2 = true;

	/// <summary>
	/// Example: on the first tick, Tick1 returns Success, idx0 becomes 1 and the result is Running.
	/// On the next tick, Tick2 returns Success, idx0 becomes 2, and Reset0 runs before Success is
	/// returned. A Failure from either child resets the sequence and returns Failure; Running
	/// leaves idx0 unchanged.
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
		// An idx0 past the last child resets the sequence and reports Success.
		default:
		{
Reset0(sender);
return BehaveResult.Success;
}
		}
		switch ((BehaveResult) result2)
		{
		case BehaveResult.Success:
		idx0++;
		if (idx0 >= 2)
		{
			Reset0(sender);
			return BehaveResult.Success;
		}
		else
		{
			return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		Reset0(sender);
		return BehaveResult.Failure;
		default :
		return BehaveResult.Running;
		}
		
	}
	/// <summary>
	/// The rst0 guard makes this do nothing unless Tick0 has run since the last reset. Reset1 and
	/// Reset2 likewise skip ResetAgent for a child that never ran.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
			Reset1(sender);
			Reset2(sender);
		rst0 = false;
	}

	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
	BehaveResult result2 = sender.TickAgent(12, init1, sender, "Run", 0);
	sender.LastTickedAction = 12;
	// Example: the first call passes init1 = true; a Running result sets init1 to false, so later
	// calls skip the init forward until a Success or Failure sets it back to true.
	init1 = result2 != BehaveResult.Running;
	// Finishing in either direction runs Reset1, so ResetAgent(12) follows every completed run.
	if (result2 == BehaveResult.Success)
	{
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
			sender.ResetAgent(12, sender, "Run", 0);
		rst1 = false;
	}
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
	// Action 7 is called with an empty string parameter, in the same pattern as Tick1.
	BehaveResult result2 = sender.TickAgent(7, init2, sender, string.Empty, 0);
	sender.LastTickedAction = 7;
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
			// The string and float passed here match the ones Tick2 passes to TickAgent.
			sender.ResetAgent(7, sender, string.Empty, 0);
		rst2 = false;
	}
}

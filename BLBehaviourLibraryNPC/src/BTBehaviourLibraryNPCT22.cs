/*
 * Runs a three-step behaviour sequence for an agent: Stop, then StartAnimation with the string
 * parameter "idleSword", then LookAtTarget, and fails as soon as any step fails. Tick prepares the
 * per-call agent and data and passes control to Tick0, which walks the children using idx0, while
 * Tick1 to Tick3 call the sender's TickAgent and ResetAgent. Tick0 calls itself again after Stop
 * or StartAnimation succeeds, so several steps can finish within a single Tick. TickAgent sends
 * each action id to a registered init, tick or reset delegate, or else to the agent. A Reset
 * requested during a tick waits until Tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT22 : Tree
{
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// tickActive marks a Tick in progress. resetRequest holds a Reset that arrived during it. init
	/// is the init flag of the TickAgent call being served.
	/// </summary>
	bool tickActive, resetRequest, init;
	/// <summary>
	/// -1 stands for no active component or action.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// One flag per child: true means that child's next TickAgent call counts as its first, so an
	/// init forward may run.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	/// <summary>
	/// Forward delegates for the three actions (AIF init, ATF tick, ARF reset). Each null field
	/// falls back to the agent.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFLookAtTarget;
	TickForward ATFLookAtTarget;
	ResetForward ARFLookAtTarget;

	/// <summary>
	/// Core static init first, then agent binding; forwards are reflected from the agent only when
	/// reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryNPCT22(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			//search for forwards in agent type
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryNPCT22(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// With no agent bound and no forwards set, all three actions go to the agent's own Tick and
	/// Reset.
	/// </summary>
	internal BTBehaviourLibraryNPCT22()
	{
		//Trigger core static init if necessery
		Core.Init();
	}


	public override System.Type LibraryActions {
		get {
			return typeof (BLBehaviourLibraryNPC.ActionType);
		}
	}

	public override bool TickActive {
		get {
			return tickActive;
		}
	}


	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}

	public override float Frequency {
		get {
			return 1.0f;
		}
	}


	public override int ActiveID {
		get {
			return activeID;
		}
	}

	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}

	public override object ActiveData {
		get {
			return activeData;
		}
	}

	public override int LastTicked {
		get {
			return lastTicked;
		}
	}

	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		// Writing here also replaces lastTicked, so the later of this setter and
		// LastTickedDecorator decides LastTicked.
		set {
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	public override string Name {
		get {
			return "NPC/FWarriorFacePlayer";
		}
	}

	public override string ToString() 
	{
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	public override bool TickInit {
		get {
			return init;
		}
	}

	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override int DataSize {
		get {
			return 51;
		}
	}

	public override bool DebugAvailable {
		get {
			return false;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	/// <summary>
	/// Assignments are ignored; the getter is fixed at true.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}

	/// <summary>
	/// Component 0 is the sequence and 1 to 3 are Stop, StartAnimation and LookAtTarget. Switching
	/// components drops the reference tree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	#region implemented abstract members of Tree
	/// <summary>
	/// The agent, data and tick time are set before Tick0 and the agent and data are cleared after
	/// it. Any reset requested by the children runs only once tickActive is false again, using this
	/// call's arguments.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult res = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// Called during a tick, it only raises resetRequest and returns. Otherwise it rewinds the
	/// sequence through Reset0 and sets last-ticked action, decorator and context back to Unknown.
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
	/// For a known id, a failing init forward on a first tick gives Failure and skips the tick
	/// step. Any other init outcome lets the tick forward, or else the agent's Tick, supply the
	/// result. Unknown ids log "Invalid ID" and return Failure. The id and parameters are set only
	/// for the length of this call.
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
		case (int)BLBehaviourLibraryNPC.ActionType.Stop:
			//If init is available use it
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			//If tick func is available, use it
			//Otherwise, simply forward the tick to agent
			else if(ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			//If init is available use it
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			//If tick func is available, use it
			//Otherwise, simply forward the tick to agent
			else if(ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget:
			//If init is available use it
			if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			//If tick func is available, use it
			//Otherwise, simply forward the tick to agent
			else if(ATFLookAtTarget != null)
			{
				result = ATFLookAtTarget(sender);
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
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// If the action has a reset forward it is called instead of the agent's Reset and the method
	/// returns early. Every other id, known or not, ends at sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case (int)BLBehaviourLibraryNPC.ActionType.Stop:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget:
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
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Stores the init forward for Stop, StartAnimation or LookAtTarget and returns true. Any other
	/// id returns false and stores nothing.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryNPC.ActionType.Stop:
			AIFStop = init;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget:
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
		case (int)BLBehaviourLibraryNPC.ActionType.Stop:
			ATFStop = tick;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget:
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
		case (int)BLBehaviourLibraryNPC.ActionType.Stop:
			ARFStop = reset;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget:
			ARFLookAtTarget = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Asks the base class to bind forwards on target for each of the three actions by its base
	/// name; a null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;

		base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.Stop, "StopAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimation, "StartAnimationAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget, "LookAtTargetAction");
	}

	/// <summary>
	/// Passes all nine forward fields by reference to Resources.ClearDelegate together with target.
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
	#endregion
	/// <summary>
	/// idx0 is the current child (0 to 2). rst0 says the sequence has been ticked since it was last
	/// reset.
	/// </summary>
	int idx0;
	bool rst0;
	/// <summary>
	/// Any child Failure resets the whole sequence and fails it.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult res;
		switch (idx0)
		{
		case 0: res = Tick1(sender); break;
		case 1: res = Tick2(sender); break;
		case 2: res = Tick3(sender); break;
		// An idx0 of 3 or more counts as finished: the sequence resets and reports Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (res)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 3)
			{
				Reset0(sender);
				return BehaveResult.Success; 
			}
			// Runs the next child in the same tick instead of waiting. Trace: Stop succeeds, idx0
			// becomes 1 and Tick0 is called again; StartAnimation succeeds, idx0 becomes 2 and
			// Tick0 is called again. If LookAtTarget returns Running, Running travels back up. If
			// it succeeds, idx0 reaches 3, Reset0 runs and the whole Tick returns Success.
			if (idx0 - 1 == 0)
				return Tick0(sender);
			if (idx0 - 1 == 1)
				return Tick0(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Skipped when nothing was ticked since the last reset. Otherwise it rewinds idx0 to 0 and
	/// resets all three children, and each child skips its own reset if it was not ticked.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}

	bool rst1;
	/// <summary>
	/// The action is recorded on the sender as last ticked whatever the result. init1 is cleared
	/// while Stop is Running so its init forward runs only on the first tick. Both Success and
	/// Failure reset the child, which sets init1 back to true.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult res = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, init1, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
		init1 = res != BehaveResult.Running;
		if (res == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (res == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// rst1 keeps ResetAgent from being sent for Stop unless it was ticked since its last reset.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, sender, string.Empty, 0.0f);
		rst1 = false;
	}

	bool rst2;
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// The same "idleSword" parameter is passed again in Reset2, so a reset forward sees the
		// values its tick used.
		BehaveResult res = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init2, sender, "idleSword", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init2 = res != BehaveResult.Running;
		if (res == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (res == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset2(Tree sender)
	{
		if (!rst2)
			return;
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "idleSword", 0.0f);
		rst2 = false;
	}

	bool rst3;
	/// <summary>
	/// Last child of the sequence; its Success is what lets Tick0 finish with Success.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult res = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.LookAtTarget, init3, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget;
		init3 = res != BehaveResult.Running;
		if (res == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (res == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets init3 back to true so the next LookAtTarget tick is treated as a first tick again.
	/// </summary>
	void Reset3(Tree sender)
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.LookAtTarget, sender, string.Empty, 0.0f);
		rst3 = false;
	}

}

/*
 * Runs a two-step behaviour sequence for an agent: the StartAnimation action with the string
 * parameter "runSword", then EvadeTarget. It reports Running until both steps succeed and reports
 * Failure as soon as either one fails. Tick sets up the per-call agent and data, then Tick0 steps
 * through the children using idx0, while Tick1 and Tick2 call the sender's TickAgent and
 * ResetAgent. TickAgent sends each action id to an init, tick or reset delegate when one is
 * registered, and otherwise to the agent's own Tick or Reset. A Reset that arrives during a tick
 * is held back until that tick has returned.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT21 : Tree
{
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// tickActive is true only inside Tick. resetRequest records a Reset that arrived during that
	/// time. init holds the init flag of the TickAgent call in progress and is exposed as TickInit.
	/// </summary>
	bool tickActive, resetRequest, init;
	/// <summary>
	/// -1 means no component or action is being processed at the moment.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// True when the matching child's next tick is its first since it last finished or was reset;
	/// it is passed to TickAgent so init forwards run only then.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	/// <summary>
	/// Per-action delegates: AIF is the init forward, ATF the tick forward and ARF the reset
	/// forward. A null field makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;

	/// <summary>
	/// Runs the core static init and binds the agent through the base Init. When reflectAgent is
	/// true, it also fills the forward delegates from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT21(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			//search for forwards in agent type
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryNPCT21(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Binds no agent and registers no forwards, so every action falls back to the agent's Tick and
	/// Reset until forwards are set.
	/// </summary>
	internal BTBehaviourLibraryNPCT21()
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
		// Also overwrites lastTicked, so LastTicked reports whichever of action or decorator was
		// set most recently.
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
			return "NPC/FWarriorEvade";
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
			return 46;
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
	/// The setter discards its value, so Plugged always reads true.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}

	/// <summary>
	/// Index 0 is the sequence itself and 1 or 2 the child actions; any earlier reference tree is
	/// dropped.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	#region implemented abstract members of Tree
	/// <summary>
	/// Agent and data are held only while Tick0 runs, so forwards can read them through ActiveAgent
	/// and ActiveData. A Reset called from inside Tick0 only sets resetRequest, and it is carried
	/// out here with the same arguments after tickActive is cleared.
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
	/// While a tick is in progress the reset is only recorded, so Tick0's state is not cleared
	/// underneath it. Otherwise Reset0 rewinds the sequence, and the last-ticked and context values
	/// return to Unknown.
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
	/// When init is set and an init forward returns Failure, the result is Failure and the tick
	/// forward is skipped. Otherwise the tick forward decides the result, or the agent's own Tick
	/// does when there is no tick forward. For example, on a first tick of EvadeTarget whose init
	/// forward returns Success, ATFEvadeTarget still runs in the same call. Unknown ids log an
	/// error and fail.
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
		case (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget:
			//If init is available use it
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			//If tick func is available, use it
			//Otherwise, simply forward the tick to agent
			else if(ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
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
	/// A registered reset forward replaces the agent's Reset for that action. Ids without one,
	/// including unknown ids, reach sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget:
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
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Returns false for any id other than StartAnimation or EvadeTarget and changes no delegate;
	/// SetTickForward and SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget:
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
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget:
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
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget:
			ARFEvadeTarget = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Hands each action id and base name to the base class for binding; a null target binds
	/// nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;

		base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimation, "StartAnimationAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget, "EvadeTargetAction");
	}

	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
	}
	#endregion
	/// <summary>
	/// idx0 is the child the sequence is on (0 or 1). rst0 marks that the sequence has been ticked
	/// since its last reset.
	/// </summary>
	int idx0;
	bool rst0;
	/// <summary>
	/// A child's Success moves idx0 on and returns Running, so each call advances at most one
	/// child. Trace: on tick 1 StartAnimation succeeds, idx0 becomes 1 and the call returns
	/// Running; on tick 2 EvadeTarget succeeds, idx0 becomes 2, Reset0 runs and the call returns
	/// Success.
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
		// An idx0 outside 0..1 is treated as an already finished sequence.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (res)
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
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Does nothing unless the sequence was ticked since the last reset. Otherwise it rewinds to
	/// the first child and resets both children, and each child also skips its reset if it was not
	/// ticked.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	bool rst1;
	/// <summary>
	/// Reports the action to the sender as last ticked after every call. init1 turns false while
	/// the action is Running, so later ticks skip the init forward. Finishing either way resets the
	/// child, which sets init1 back to true.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult res = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init1, sender, "runSword", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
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
	/// The rst1 guard keeps ResetAgent from being called for an action that has not been ticked
	/// since its last reset.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "runSword", 0.0f);
		rst1 = false;
	}

	bool rst2;
	/// <summary>
	/// Same pattern as Tick1, applied to EvadeTarget with an empty string parameter.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult res = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.EvadeTarget, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget;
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
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.EvadeTarget, sender, string.Empty, 0.0f);
		rst2 = false;
	}

}

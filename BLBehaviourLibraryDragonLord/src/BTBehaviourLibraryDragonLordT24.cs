/*
 * Runs one behaviour tree that picks one of three sequences and drives it across repeated ticks.
 * Each sequence first ticks action id 17 (reflected as "StartAnimationAction") with its own string
 * parameter, then action id 3 (reflected as "AttackAction"); the third sequence then ticks the
 * nested tree held in ref11. Tick is the entry point: it records the agent and data, walks Tick0 →
 * Tick1 → a sequence → its leaves, then clears them. Leaves call sender.TickAgent and
 * sender.ResetAgent, which dispatch by id to forwarded delegates or fall back to the agent. The
 * rst, idx and init fields keep each node's progress between ticks so a Running node resumes, and
 * the Reset chain rewinds them.
 */
using Behave.Runtime;
public class BTBehaviourLibraryDragonLordT24 : Tree
{
	/// <summary>
	/// Sets every field again to the same values its initializer gives, then runs Core.Init and
	/// Init(agent). Forwards are reflected from the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT24(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		init4 = true;
		init6 = true;
		init7 = true;
		init9 = true;
		init10 = true;
		// Each instance owns its own nested tree, so progress inside component 11 is not shared
		// between instances.
		ref11 = new BTBehaviourLibraryDragonLordT35();
		Core.Init();
		Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Defaults reflectAgent to true, so delegates are looked up on the agent at construction.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT24(IAgent agent) : this (agent, true)
	{
	}
	
	
	/// <summary>
	/// -1 means no component is active; SetActiveComponent overwrites this as the walk descends.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	/// <summary>
	/// One flag per leaf that calls TickAgent. True means that leaf's next TickAgent call gets
	/// init=true; the leaf clears it while its action reports Running.
	/// </summary>
	bool init1 = true;
	bool init3 = true;
	bool init4 = true;
	bool init6 = true;
	bool init7 = true;
	bool init9 = true;
	bool init10 = true;
	/// <summary>
	/// Only component 11 refers to this tree; SetActiveComponent exposes it as ActiveReferenceTree
	/// while that node is active.
	/// </summary>
	BTBehaviourLibraryDragonLordT35 ref11 = new BTBehaviourLibraryDragonLordT35();
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset reads it to defer a reset requested during a
	/// tick.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	/// <summary>
	/// Each dispatched id has three delegate slots. Fields starting AIF or DIF are set by
	/// SetInitForward, ATF or DTF by SetTickForward, and ARF or DRF by SetResetForward. A null slot
	/// makes TickAgent or ResetAgent fall back to the agent's own Tick or Reset.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFJump;
	TickForward ATFJump;
	ResetForward ARFJump;
	TickForward AIFFly;
	TickForward ATFFly;
	ResetForward ARFFly;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;
	/// <summary>
	/// Runs only Core.Init: no Init(agent) and no reflection, so every forward slot stays null
	/// until set.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT24() : base()
	{
		Core.Init();
	}
	public override System.Type LibraryActions
	{
		get
		{
			return (typeof(BLBehaviourLibraryDragonLord.ActionType));
		}
	}
	public override bool TickActive
	{
		get
		{
			return (tickActive);
		}
	}
	public override int ActiveContext
	{
		get
		{
			return ((int) activeContext);
		}
		set
		{
			activeContext = (BLBehaviourLibraryDragonLord.ContextType) value;
		}
	}
	public override float Frequency
	{
		get
		{
			return (3);
		}
	}
	public override int ActiveID
	{
		get
		{
			return (activeID);
		}
	}
	public override string ActiveStringParameter
	{
		get
		{
			return (activeStringParameter);
		}
	}
	public override float ActiveFloatParameter
	{
		get
		{
			return (activeFloatParameter);
		}
	}
	public override IAgent ActiveAgent
	{
		get
		{
			return (activeAgent);
		}
	}
	public override object ActiveData
	{
		get
		{
			return (activeData);
		}
	}
	public override int LastTicked
	{
		get
		{
			return (lastTicked);
		}
	}
	/// <summary>
	/// The setter also writes lastTicked, so LastTicked holds whichever of the last action or last
	/// decorator was set more recently. Each leaf here sets sender.LastTickedAction right after its
	/// TickAgent call.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return ((int) lastTickedAction);
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get
		{
			return ((int) lastTickedDecorator);
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	public override float LastTickTime
	{
		get
		{
			return (lastTickTime);
		}
	}
	public override string Name
	{
		get
		{
			return ("PHOENIX/PhoenixAttack");
		}
	}
	public override string ToString()
	{
		return (Name);
	}
	public override int ActiveComponent
	{
		get
		{
			return (activeComponent);
		}
	}
	public override bool TickInit
	{
		get
		{
			return (init);
		}
	}
	public override Tree ActiveReferenceTree
	{
		get
		{
			return (activeReferenceTree);
		}
	}
	public override int DataSize
	{
		get
		{
			return (171);
		}
	}
	public override bool DebugAvailable
	{
		get
		{
			return (false);
		}
	}
	public override byte[] AssetData
	{
		get
		{
			return (null);
		}
	}
	public override bool Plugged
	{
		get
		{
			return (true);
		}
		// The assigned value is discarded; the getter returns true regardless.
		set
		{
			
		}
	}
	/// <summary>
	/// Only id 11 has a reference tree. Every other id, including the ones for selector and
	/// sequence nodes, clears ActiveReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
			case 11:
			activeReferenceTree = ref11;
			break;
			default:
			activeReferenceTree = null;
			break;
		}
	}
	/// <summary>
	/// The agent and data are readable through ActiveAgent and ActiveData only for the duration of
	/// Tick0, and they are nulled again before any deferred reset runs.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that arrives while Tick0 runs, for example from a delegate that calls Reset,
		// only sets resetRequest. The reset is performed here once the tick has unwound, so node
		// state is never rewound mid-walk.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return (r);
	}
	/// <summary>
	/// When called outside a tick, this rewinds every node touched since the last reset through the
	/// Reset0 chain, then returns the last-ticked values and the context to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)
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
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches a leaf id to its delegates. The init delegate runs only when init is true and a
	/// delegate is set. A Failure from it ends the call with Failure. Otherwise the tick delegate
	/// runs, or, when none is set, sender.ActiveAgent.Tick runs. So on a first tick the init and
	/// tick delegates both run in one call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 18:
			{
				// Example: init=true, with AIFStop returning Success and ATFStop null. The result
				// then comes from sender.ActiveAgent.Tick. If AIFStop returns Failure instead,
				// ATFStop is never called.
				if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 17:
			{
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 9:
			{
				if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 13:
			{
				if(init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFJump != null)
				{
					result = ATFJump(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 10:
			{
				if(init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 3:
			{
				if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 24:
			{
				if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 28:
			{
				if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(DTFIfRandom != null)
				{
					result = DTFIfRandom(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// Ids outside the eight handled cases are logged and reported as Failure without
			// touching the agent.
			default:
			{
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		}
		// Clears the per-call context so ActiveID and the parameters only describe the call in
		// progress.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return (result);
	}
	/// <summary>
	/// If a reset delegate is set for the id, only that delegate runs. Otherwise, including for ids
	/// with no case, the agent's own Reset runs.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 18:
			{
				if(ARFStop != null)
				{
					ARFStop(sender);
					// On this early return only activeID is cleared; activeStringParameter and
					// activeFloatParameter keep the values passed in.
					activeID = -1;
					return;
				}
				break;
			}
			case 17:
			{
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 9:
			{
				if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 13:
			{
				if(ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 10:
			{
				if(ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 3:
			{
				if(ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 24:
			{
				if(DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 28:
			{
				if(DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	/// <summary>
	/// Returns false and stores nothing for any id other than the eight this tree dispatches;
	/// SetTickForward and SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 18:
			AIFStop = init;
			break;
			case 17:
			AIFStartAnimation = init;
			break;
			case 9:
			AIFEvadeTarget = init;
			break;
			case 13:
			AIFJump = init;
			break;
			case 10:
			AIFFly = init;
			break;
			case 3:
			AIFAttack = init;
			break;
			case 24:
			DIFDuration = init;
			break;
			case 28:
			DIFIfRandom = init;
			break;
			default:
			return (false);
		}
		return (true);
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 18:
			ATFStop = tick;
			break;
			case 17:
			ATFStartAnimation = tick;
			break;
			case 9:
			ATFEvadeTarget = tick;
			break;
			case 13:
			ATFJump = tick;
			break;
			case 10:
			ATFFly = tick;
			break;
			case 3:
			ATFAttack = tick;
			break;
			case 24:
			DTFDuration = tick;
			break;
			case 28:
			DTFIfRandom = tick;
			break;
			default:
			return (false);
		}
		return (true);
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 18:
			ARFStop = reset;
			break;
			case 17:
			ARFStartAnimation = reset;
			break;
			case 9:
			ARFEvadeTarget = reset;
			break;
			case 13:
			ARFJump = reset;
			break;
			case 10:
			ARFFly = reset;
			break;
			case 3:
			ARFAttack = reset;
			break;
			case 24:
			DRFDuration = reset;
			break;
			case 28:
			DRFIfRandom = reset;
			break;
			default:
			return (false);
		}
		return (true);
	}
	/// <summary>
	/// Passes each dispatched id with its name to the three-argument ReflectForwards; a null target
	/// leaves all slots unchanged.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 18, "StopAction");
			ReflectForwards(target, 17, "StartAnimationAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 13, "JumpAction");
			ReflectForwards(target, 10, "FlyAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 24, "DurationDecorator");
			ReflectForwards(target, 28, "IfRandomDecorator");
		}
	}
	/// <summary>
	/// Hands all 24 delegate slots, three for each of the eight ids, to Resources.ClearDelegate
	/// with the same target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
	}
	/// <summary>
	/// Set when Tick0 runs and cleared by Reset0; the other rst flags work the same way for their
	/// nodes.
	/// </summary>
	bool rst0 = false;
	/// <summary>
	/// Root node. On Success or Failure it rewinds the whole tree so the next Tick starts fresh. On
	/// Running it keeps all progress so the next Tick resumes at the same leaf.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		switch (Tick1(sender)) {
		case BehaveResult.Success: {
				Reset0(sender);
				return (BehaveResult.Success);
				}
		case BehaveResult.Failure: {
				Reset0(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	/// <summary>
	/// The guard makes a reset of a node that was never ticked do nothing, so ResetAgent is only
	/// called for leaves that actually ran.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0) {
			return;
		}
		Reset1(sender);
		rst0 = false;
	}
	bool rst1 = false;
	int idx1 = 0;
	/// <summary>
	/// Selector over three branches. idx1 holds the component id of the chosen sequence: 2, 5 or 8.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		if (init1) {
			// The branch is chosen only while init1 is true. An Unknown or unlisted priority fails
			// this node without ticking any branch.
			switch ((BLBehaviourLibraryDragonLord.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2, 0, 1, 2))
			{
				case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1:{
					idx1 = 2;
					break;
				}
				case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2:{
					idx1 = 5;
					break;
				}
				case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput3:{
					idx1 = 8;
					break;
				}
				case BLBehaviourLibraryDragonLord.PriorityType.Unknown:{
					return (BehaveResult.Failure);
				}
				default:{
					return (BehaveResult.Failure);
				}
			}
		}
		BehaveResult r0 = BehaveResult.Failure;
		switch (idx1) {
			case 2:{
				r0 = Tick2(sender);
				break;
				}
			case 5:{
				r0 = Tick5(sender);
				break;
				}
			case 8:{
				r0 = Tick8(sender);
				break;
				}
		}
		switch (r0) {
		case BehaveResult.Success: {
				Reset1(sender);
				return (BehaveResult.Success);
				}
		case BehaveResult.Failure: {
				Reset1(sender);
				return (BehaveResult.Failure);
				}
		// Clearing init1 keeps the chosen branch fixed on later ticks, so the priority is not
		// asked again until Reset1 runs.
		case BehaveResult.Running: {
				init1 = false;
				return (BehaveResult.Running);
				}
		default: {
				return (BehaveResult.Failure);
				}
		}
	}
	/// <summary>
	/// Rewinds all three branches. Each one's rst guard skips any branch that was not ticked.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1) {
			return;
		}
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset5(sender);
		Reset8(sender);
		rst1 = false;
	}
	bool rst2 = false;
	int idx2 = 0;
	/// <summary>
	/// Sequence of Tick3 then Tick4, with idx2 marking the child to resume. Example: Tick3
	/// succeeds, idx2 becomes 1 and Tick2 recurses in the same tick. If Tick4 then returns Running,
	/// idx2 stays 1 and the next tick goes straight to Tick4. If Tick4 succeeds, idx2 reaches 2 and
	/// the sequence resets and succeeds.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult r0;
		switch (idx2) {
			case 0:{
				r0 = Tick3(sender);
				break;
				}
			case 1:{
				r0 = Tick4(sender);
				break;
				}
			// An idx2 outside 0..1 is treated as a finished sequence.
			default: {
				Reset2(sender);
				return (BehaveResult.Success);
			}
		}
		switch (r0) {
		case BehaveResult.Success: {
			idx2++;
			if (idx2 >= 2) {
				Reset2(sender);
				return (BehaveResult.Success);
			}
			// Recursing here ticks the next child in the same tick instead of waiting for the next
			// Tick.
			switch (idx2) {
				case 1: {
					return (Tick2(sender));
				}
					case 2: {
					return (Tick2(sender));
				}
				default: {
					return (BehaveResult.Running);
				}
			}
		}
		// A failing child ends the whole sequence and rewinds it, so a later tick restarts from
		// the first child.
		case BehaveResult.Failure: {
				Reset2(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	/// <summary>
	/// Putting idx2 back to 0 makes a reset sequence start again from Tick3.
	/// </summary>
	void Reset2(Tree sender)
	{
		if (!rst2) {
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}
	bool rst3 = false;
	/// <summary>
	/// Leaf for action id 17 with "attack_1". The same string is passed to ResetAgent in Reset3.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult r0 = sender.TickAgent(17, init3, sender, "attack_1", 0);
		sender.LastTickedAction = 17;
		// After Running, the next call passes init=false so the init delegate is not repeated.
		// After Success or Failure, the next call starts with init=true again.
		init3 = r0 != BehaveResult.Running;
		switch (r0) {
		case BehaveResult.Success: {
				Reset3(sender);
				return (BehaveResult.Success);
				}
		case BehaveResult.Failure: {
				Reset3(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	/// <summary>
	/// Restores init3 before resetting the action, so a restart runs the init delegate again.
	/// </summary>
	void Reset3(Tree sender)
	{
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(17, sender, "attack_1", 0);
		rst3 = false;
	}
	bool rst4 = false;
	/// <summary>
	/// Leaf for action id 3 with an empty string; it resumes and resets the same way Tick3 does.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult r0 = sender.TickAgent(3, init4, sender, string.Empty, 0);
		sender.LastTickedAction = 3;
		init4 = r0 != BehaveResult.Running;
		switch (r0) {
		case BehaveResult.Success: {
				Reset4(sender);
				return (BehaveResult.Success);
				}
		case BehaveResult.Failure: {
				Reset4(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	void Reset4(Tree sender)
	{
		if (!rst4) {
			return;
		}
		init4 = true;
		sender.ResetAgent(3, sender, string.Empty, 0);
		rst4 = false;
	}
	bool rst5 = false;
	int idx5 = 0;
	/// <summary>
	/// Same two-child sequence as Tick2, but its first leaf passes "attack_2", with idx5 as the
	/// resume index.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult r0;
		switch (idx5) {
			case 0:{
				r0 = Tick6(sender);
				break;
				}
			case 1:{
				r0 = Tick7(sender);
				break;
				}
			default: {
				Reset5(sender);
				return (BehaveResult.Success);
			}
		}
		switch (r0) {
		case BehaveResult.Success: {
			idx5++;
			if (idx5 >= 2) {
				Reset5(sender);
				return (BehaveResult.Success);
			}
			switch (idx5) {
				case 1: {
					return (Tick5(sender));
				}
					case 2: {
					return (Tick5(sender));
				}
				default: {
					return (BehaveResult.Running);
				}
			}
		}
		case BehaveResult.Failure: {
				Reset5(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	void Reset5(Tree sender)
	{
		if (!rst5) {
			return;
		}
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		rst5 = false;
	}
	bool rst6 = false;
	/// <summary>
	/// Leaf for action id 17 with "attack_2"; init6 follows the same rule as init3.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult r0 = sender.TickAgent(17, init6, sender, "attack_2", 0);
		sender.LastTickedAction = 17;
		init6 = r0 != BehaveResult.Running;
		switch (r0) {
		case BehaveResult.Success: {
				Reset6(sender);
				return (BehaveResult.Success);
				}
		case BehaveResult.Failure: {
				Reset6(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	void Reset6(Tree sender)
	{
		if (!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent(17, sender, "attack_2", 0);
		rst6 = false;
	}
	bool rst7 = false;
	/// <summary>
	/// Leaf for action id 3 inside the second branch, tracked by its own init7 and rst7.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult r0 = sender.TickAgent(3, init7, sender, string.Empty, 0);
		sender.LastTickedAction = 3;
		init7 = r0 != BehaveResult.Running;
		switch (r0) {
		case BehaveResult.Success: {
				Reset7(sender);
				return (BehaveResult.Success);
				}
		case BehaveResult.Failure: {
				Reset7(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	void Reset7(Tree sender)
	{
		if (!rst7) {
			return;
		}
		init7 = true;
		sender.ResetAgent(3, sender, string.Empty, 0);
		rst7 = false;
	}
	bool rst8 = false;
	int idx8 = 0;
	/// <summary>
	/// Three-child sequence: Tick9, Tick10, then the nested tree in Tick11. Example: Tick9 and
	/// Tick10 succeed within one tick, so idx8 goes 0 → 1 → 2. If Tick11 reports Running, the next
	/// Tick resumes at the nested tree. Once it succeeds, idx8 reaches 3, which is at least 3, so
	/// the sequence resets and succeeds.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult r0;
		switch (idx8) {
			case 0:{
				r0 = Tick9(sender);
				break;
				}
			case 1:{
				r0 = Tick10(sender);
				break;
				}
			case 2:{
				r0 = Tick11(sender);
				break;
				}
			default: {
				Reset8(sender);
				return (BehaveResult.Success);
			}
		}
		switch (r0) {
		case BehaveResult.Success: {
			idx8++;
			if (idx8 >= 3) {
				Reset8(sender);
				return (BehaveResult.Success);
			}
			switch (idx8) {
				case 1: {
					return (Tick8(sender));
				}
					case 2: {
					return (Tick8(sender));
				}
				default: {
					return (BehaveResult.Running);
				}
			}
		}
		case BehaveResult.Failure: {
				Reset8(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	/// <summary>
	/// Resets all three children, so the nested tree in ref11 is rewound too if it was ticked.
	/// </summary>
	void Reset8(Tree sender)
	{
		if (!rst8) {
			return;
		}
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst8 = false;
	}
	bool rst9 = false;
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		// Leaf for action id 17 with "attack_3"; init9 follows the same rule as init3.
		BehaveResult r0 = sender.TickAgent(17, init9, sender, "attack_3", 0);
		sender.LastTickedAction = 17;
		init9 = r0 != BehaveResult.Running;
		switch (r0) {
		case BehaveResult.Success: {
				Reset9(sender);
				return (BehaveResult.Success);
				}
		case BehaveResult.Failure: {
				Reset9(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	void Reset9(Tree sender)
	{
		if (!rst9) {
			return;
		}
		init9 = true;
		sender.ResetAgent(17, sender, "attack_3", 0);
		rst9 = false;
	}
	bool rst10 = false;
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		// Leaf for action id 3 inside the third branch, tracked by its own init10 and rst10.
		BehaveResult r0 = sender.TickAgent(3, init10, sender, string.Empty, 0);
		sender.LastTickedAction = 3;
		init10 = r0 != BehaveResult.Running;
		switch (r0) {
		case BehaveResult.Success: {
				Reset10(sender);
				return (BehaveResult.Success);
				}
		case BehaveResult.Failure: {
				Reset10(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	void Reset10(Tree sender)
	{
		if (!rst10) {
			return;
		}
		init10 = true;
		sender.ResetAgent(3, sender, string.Empty, 0);
		rst10 = false;
	}
	bool rst11 = false;
	/// <summary>
	/// Ticks the nested tree with the sender's agent and data instead of using TickAgent, so no
	/// LastTickedAction is recorded for this node.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult r0 = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (r0) {
		case BehaveResult.Success: {
				Reset11(sender);
				return (BehaveResult.Success);
				}
		case BehaveResult.Failure: {
				Reset11(sender);
				return (BehaveResult.Failure);
				}
		default: {
				return (BehaveResult.Running);
				}
		}
	}
	/// <summary>
	/// Forwards the reset to the nested tree with the sender's current agent and data.
	/// </summary>
	void Reset11(Tree sender)
	{
		if (!rst11) {
			return;
		}
		ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst11 = false;
	}
}

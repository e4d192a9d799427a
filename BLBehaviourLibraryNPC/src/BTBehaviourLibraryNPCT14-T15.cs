/*
 * Two behaviour trees, each written out as plain methods: T14 runs the StartAnimation action with
 * the string "anger" and then TeleportToTarget, and T15 runs StartAnimation with "walk" and then a
 * Duration decorator wrapping SeekTarget. Tick makes the agent and data visible for one pass, runs
 * the root sequence Tick0 and clears them again; a Reset asked for during that pass waits until
 * the pass ends. Each leaf calls TickAgent on the sender tree with an id, which runs a registered
 * init or tick delegate for that id or else the active agent's own Tick. Per-node rstN and initN
 * flags record whether a node has been entered and whether its next call is a fresh start, and the
 * ResetN methods use them to reset only nodes that ran.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryNPCT14 : Tree
{
	/// <summary>
	/// Float and string parameters of the action currently inside TickAgent or ResetAgent; they
	/// read 0 and empty between such calls.
	/// </summary>
	float 						activeFloatParameter;
	/// <summary>
	/// Set by Tick and Reset before the nodes are walked and set back to null afterwards, so
	/// ActiveAgent is null outside those two calls.
	/// </summary>
	IAgent  					activeAgent;
	object 						activeData;
	Tree						activeReferenceTree;
	
	// Called constantly from evaluator to track when the last time this tree was ticked
	float 						lastTickTime = -1f;
	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write this field, so it holds the
	/// int value of whichever was set last; it stays -1 until the first set and Reset does not
	/// clear it.
	/// </summary>
	int 						lastTicked = -1;
	/// <summary>
	/// True only while Tick is walking the nodes; Reset checks it and, when it is set, only records
	/// resetRequest instead of resetting in the middle of a pass.
	/// </summary>
	bool 						tickActive = false;
	bool 						resetRequest = false;
	
	/// <summary>
	/// Node most recently entered, as set by SetActiveComponent: 0 for the root sequence, 1 and 2
	/// for its children, and -1 before the first tick.
	/// </summary>
	int activeComponent = -1;

	// Tracking user defined library function pointers for the current tree
	
	int 						activeID = -1;
	string 						activeStringParameter = string.Empty;
	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// Init flag of the latest TickAgent call, exposed as TickInit; init1 and init2 are the
	/// per-node flags that the leaves pass into it.
	/// </summary>
	bool 						init = true;
	bool						init1 = true;
	bool						init2 = true;
	
	// User defined library function pointers - Initialize, Tick and Reset per action
	
	TickForward 				AIFStartAnimation;
	/// <summary>
	/// Delegates are kept per action id: the AIF delegate runs on a fresh start, the ATF delegate
	/// on every tick and the ARF delegate on reset; a null slot makes TickAgent or ResetAgent fall
	/// back to the active agent.
	/// </summary>
	TickForward 				ATFStartAnimation;
	ResetForward 				ARFStartAnimation;
	TickForward 				AIFTeleportToTarget;
	TickForward 				ATFTeleportToTarget;
	ResetForward 				ARFTeleportToTarget;
	
	/// <summary>
	/// Core.Init runs before the base tree is bound to the agent; when reflectAgent is set, the
	/// agent object is then passed to ReflectForwards so that delegates can be bound for this
	/// tree's ids.
	/// </summary>
	internal BTBehaviourLibraryNPCT14(IAgent agent, bool reflectAgent) : base()
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent) { ReflectForwards(agent); }
	}
	
	/// <summary>
	/// Defaults reflectAgent to true.
	/// </summary>
	internal BTBehaviourLibraryNPCT14(IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Runs only Core.Init: no agent is bound and no delegates are set, so any forwards come from
	/// later calls to the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT14()
	{
		Core.Init();
	}

	// Public interface

	public override Type 	LibraryActions			{ get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
	public override bool 	TickActive				{ get { return tickActive; } }
	public override int 	ActiveContext			{ get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
	public override float	Frequency				{ get { return 5f; } }
	public override int 	ActiveID 				{ get { return activeID; } }
	public override string 	ActiveStringParameter	{ get { return activeStringParameter; } }
	public override float 	ActiveFloatParameter	{ get { return activeFloatParameter; } }
	public override IAgent 	ActiveAgent 			{ get { return activeAgent; } }
	public override object 	ActiveData 				{ get { return activeData; } }
	public override int 	LastTicked 				{ get { return lastTicked; } }
	public override int 	LastTickedAction		{ get { return (int)lastTickedAction; } set { lastTickedAction = ((BLBehaviourLibraryNPC.ActionType)value); lastTicked = (int)lastTickedAction; } }
	public override int 	LastTickedDecorator		{ get { return (int)lastTickedDecorator; } set { lastTickedDecorator = ((BLBehaviourLibraryNPC.DecoratorType)value); lastTicked = (int)lastTickedDecorator; } }
	public override float 	LastTickTime			{ get { return lastTickTime; } }
	public override string 	Name					{ get { return "NPC/AngelGoblinTeleportTo"; } }
	public override string  ToString()				{ return Name; }
	public override int 	ActiveComponent 		{ get { return activeComponent; } }
	public override bool 	TickInit				{ get { return init; } }
	public override Tree	ActiveReferenceTree		{ get { return activeReferenceTree; } }
	public override int		DataSize				{ get { return 46; } }
	public override bool	DebugAvailable			{ get { return false; } }
	public override byte[]	AssetData				{ get { return null; } }
	public override bool	Plugged					{ get { return true; } set {} }

	/// <summary>
	/// The switch has no cases, and activeReferenceTree is only ever assigned null, so
	/// ActiveReferenceTree is null for this tree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			
			default: break;
		}
		
		activeReferenceTree = null;
	}

	/// <summary>
	/// One pass from the root, stamped with Resources.Time. Agent and data are visible to nodes
	/// only while Tick0 runs. A Reset call made from inside the pass only sets resetRequest, so it
	/// is carried out here, after tickActive is cleared, with the same agent, sender and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive 			= true;
		activeAgent 		= agent;
		activeData			= data;
		lastTickTime		= Resources.Time;
		
		BehaveResult result = Tick0(sender);
		
		activeData			= null;
		activeAgent 		= null;
		tickActive 			= false;
		
		if (resetRequest) { Reset(agent, sender, data); }
		
		return result;
	}
	
	// NOTE: Reset will not clear the agent reflection!
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// While a tick is in progress the reset is only recorded; Tick replays it once the pass
		// has ended.
		if (tickActive)  { resetRequest = true; return; }

		resetRequest = false;
		// The agent is set before Reset0 because, when the sender is this tree, reset paths
		// without a reset delegate call sender.ActiveAgent.Reset.
		activeAgent = agent;
		activeData = data;
		
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		// Last-ticked and context values go back to Unknown after the nodes are reset; lastTicked
		// and the forward delegates are left as they are.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches one action tick by id. On a fresh start the init delegate runs first, and only a
	/// Failure from it ends the call; otherwise the tick delegate runs, or the agent's Tick when
	/// none is registered. Example: id 14 with init true, AIF returning Success and no ATF set ends
	/// in sender.ActiveAgent.Tick(sender). Unknown ids log an error and fail.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		// Id, init flag and parameters are readable through this tree's properties for the length
		// of the call.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 12: // StartAnimationAction
			if ((init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure))
			{ result = BehaveResult.Failure; }
			else if (ATFStartAnimation != null)
			{ result = ATFStartAnimation(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
			case 14: // TeleportToTargetAction
			if ((init && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == BehaveResult.Failure))
			{ result = BehaveResult.Failure; }
			else if (ATFTeleportToTarget != null)
			{ result = ATFTeleportToTarget(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	
	/// <summary>
	/// A registered reset delegate replaces the agent's Reset and returns at once; ids without a
	/// delegate, including ids this tree does not use, go to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 12: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break; // StartAnimationAction
			case 14: if (ARFTeleportToTarget != null) { ARFTeleportToTarget(sender); activeID = -1; return; } break; // TeleportToTargetAction
		}
		
		sender.ActiveAgent.Reset(sender);
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	// Set delegates used to tick actions through strict reference - this is the default behaviour;
	
	public override bool SetInitForward(int id, TickForward init)
	{
		// Stores or replaces the init delegate for an id; passing null removes it, so TickAgent
		// skips the init step. Ids this tree does not use return false and store nothing.
		switch (id)
		{
			case 12: AIFStartAnimation = init; break; // StartAnimationAction
			case 14: AIFTeleportToTarget = init; break; // TeleportToTargetAction
			default: return false;
		}
		
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		// Same id mapping as SetInitForward; a null tick delegate makes TickAgent fall back to the
		// agent's Tick.
		switch (id)
		{
			case 12: ATFStartAnimation = tick; break; // StartAnimationAction
			case 14: ATFTeleportToTarget = tick; break; // TeleportToTargetAction
			default: return false;
		}
		
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// A null reset delegate makes ResetAgent fall back to the agent's Reset.
		switch (id)
		{
			case 12: ARFStartAnimation = reset; break; // StartAnimationAction
			case 14: ARFTeleportToTarget = reset; break; // TeleportToTargetAction
			default: return false;
		}
		
		return true;
	}

	public override void ReflectForwards(object target)
	{
		// A null target leaves every delegate unchanged; otherwise each id of this tree goes, with
		// its name, to the three-argument overload.
		if (target == null) { return; }
		ReflectForwards(target, 12, "StartAnimationAction"); // StartAnimationAction
		ReflectForwards(target, 14, "TeleportToTargetAction"); // TeleportToTargetAction
	}

	public override void ResetForwards(object target)
	{
		// Passes each of the six forward fields by reference, together with target, to
		// Resources.ClearDelegate.
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target); // StartAnimationAction
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target); // StartAnimationAction
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target); // StartAnimationAction
		Resources.ClearDelegate<TickForward>(ref AIFTeleportToTarget, target); // TeleportToTargetAction
		Resources.ClearDelegate<TickForward>(ref ATFTeleportToTarget, target); // TeleportToTargetAction
		Resources.ClearDelegate<ResetForward>(ref ARFTeleportToTarget, target); // TeleportToTargetAction
	}
	
	// Tree actions
	
	int 						idx0 = 0;
	/// <summary>
	/// idx0 is the sequence child to run next. A node's rst flag is true from the moment it is
	/// entered until it is reset, and the ResetN methods return at once while it is false, so a
	/// node that never ran makes no ResetAgent call.
	/// </summary>
	bool						rst0 = false;
	bool						rst1 = false;
	bool						rst2 = false;
	
	/// <summary>
	/// Runs only the child at idx0 on each tick. Example: on tick 1 StartAnimation succeeds, idx0
	/// becomes 1 and Running is returned; on tick 2 TeleportToTarget succeeds, idx0 becomes 2,
	/// Reset0 sets it back to 0 and Success is returned. A Running child leaves idx0 as it is.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		
		
		SetActiveComponent(0);
		
		BehaveResult result;
		
		switch (idx0)
		{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			// An idx0 outside 0 and 1 resets the sequence and counts as success.
			default: Reset0(sender); return BehaveResult.Success;
		}
		
		switch (result)
		{
			// On success the sequence advances by one step and reports Running, so each child
			// runs on a separate tick; after the second child it resets and reports Success.
			case BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
			// A failing child resets the whole sequence, so the next tick starts again from the
			// first child.
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			default: break;
		}
		
		return result;
	}
	void Reset0(Tree sender)
	{
		// Both children are reset here even if only one ran; their own rst flags skip the one that
		// did not.
		if (!rst0) { return; }
		
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// StartAnimation leaf with string "anger" and float 0: it ticks through sender.TickAgent with
	/// init1, then records the action as last ticked on the sender.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		
		
		SetActiveComponent(1);
			
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init1, sender, "anger", 0);
		
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		
		// The init flag stays false only while the action keeps returning Running, so the next
		// tick resumes the action rather than restarting it.
		init1 = !(result == BehaveResult.Running);
		
		switch (result)
		{
			// A finished action is reset at once, so init1 is true again and the next entry starts
			// it fresh.
			case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			default: break;
		}
		return result;
	}
	void Reset1(Tree sender)
	{
		if (!rst1) { return; }
		
		init1 = true;
		// Uses the same id and parameters as the tick, so ResetAgent reaches the same delegate or
		// agent.
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "anger", 0);
		rst1 = false;
	}
	/// <summary>
	/// TeleportToTarget leaf with an empty string and float 1; its init and reset handling matches
	/// Tick1.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		
		
		SetActiveComponent(2);
			
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.TeleportToTarget, init2, sender, string.Empty, 1);
		
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.TeleportToTarget;
		
		// The init flag stays false only while the action keeps returning Running, so the next
		// tick resumes the action rather than restarting it.
		init2 = !(result == BehaveResult.Running);
		
		switch (result)
		{
			case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
			default: break;
		}
		return result;
	}
	void Reset2(Tree sender)
	{
		if (!rst2) { return; }
		
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.TeleportToTarget, sender, string.Empty, 1);
		rst2 = false;
	}
}
/// <summary>
/// Same machinery as the class above, with one more node: node 2 is a Duration decorator and node 3
/// is the SeekTarget leaf under it.
/// </summary>
public class BTBehaviourLibraryNPCT15 : Tree
{
	float 						activeFloatParameter;
	IAgent  					activeAgent;
	object 						activeData;
	Tree						activeReferenceTree;
	
	// Called constantly from evaluator to track when the last time this tree was ticked
	float 						lastTickTime = -1f;
	int 						lastTicked = -1;
	bool 						tickActive = false;
	bool 						resetRequest = false;
	
	int activeComponent = -1;

	// Tracking user defined library function pointers for the current tree
	
	int 						activeID = -1;
	string 						activeStringParameter = string.Empty;
	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	bool 						init = true;
	bool						init1 = true;
	bool						init2 = true;
	/// <summary>
	/// init3 belongs to the SeekTarget leaf; init2, for the decorator, is set false on each Running
	/// return from Tick2 rather than from the decorator's own result.
	/// </summary>
	bool						init3 = true;
	
	// User defined library function pointers - Initialize, Tick and Reset per action
	
	TickForward 				AIFStartAnimation;
	TickForward 				ATFStartAnimation;
	ResetForward 				ARFStartAnimation;
	TickForward 				AIFSeekTarget;
	TickForward 				ATFSeekTarget;
	ResetForward 				ARFSeekTarget;
	/// <summary>
	/// Duration is a decorator but uses the same three delegate slots as the actions, keyed by id
	/// 19.
	/// </summary>
	TickForward 				DIFDuration;
	TickForward 				DTFDuration;
	ResetForward 				DRFDuration;
	
	internal BTBehaviourLibraryNPCT15(IAgent agent, bool reflectAgent) : base()
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent) { ReflectForwards(agent); }
	}
	
	internal BTBehaviourLibraryNPCT15(IAgent agent) : this(agent, true)
	{
	}
	
	internal BTBehaviourLibraryNPCT15()
	{
		Core.Init();
	}

	// Public interface

	public override Type 	LibraryActions			{ get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
	public override bool 	TickActive				{ get { return tickActive; } }
	public override int 	ActiveContext			{ get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
	public override float	Frequency				{ get { return 5f; } }
	public override int 	ActiveID 				{ get { return activeID; } }
	public override string 	ActiveStringParameter	{ get { return activeStringParameter; } }
	public override float 	ActiveFloatParameter	{ get { return activeFloatParameter; } }
	public override IAgent 	ActiveAgent 			{ get { return activeAgent; } }
	public override object 	ActiveData 				{ get { return activeData; } }
	public override int 	LastTicked 				{ get { return lastTicked; } }
	public override int 	LastTickedAction		{ get { return (int)lastTickedAction; } set { lastTickedAction = ((BLBehaviourLibraryNPC.ActionType)value); lastTicked = (int)lastTickedAction; } }
	public override int 	LastTickedDecorator		{ get { return (int)lastTickedDecorator; } set { lastTickedDecorator = ((BLBehaviourLibraryNPC.DecoratorType)value); lastTicked = (int)lastTickedDecorator; } }
	public override float 	LastTickTime			{ get { return lastTickTime; } }
	public override string 	Name					{ get { return "NPC/AngelGoblinWalkABit"; } }
	public override string  ToString()				{ return Name; }
	public override int 	ActiveComponent 		{ get { return activeComponent; } }
	public override bool 	TickInit				{ get { return init; } }
	public override Tree	ActiveReferenceTree		{ get { return activeReferenceTree; } }
	public override int		DataSize				{ get { return 51; } }
	public override bool	DebugAvailable			{ get { return false; } }
	public override byte[]	AssetData				{ get { return null; } }
	public override bool	Plugged					{ get { return true; } set {} }

	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			
			default: break;
		}
		
		activeReferenceTree = null;
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive 			= true;
		activeAgent 		= agent;
		activeData			= data;
		lastTickTime		= Resources.Time;
		
		BehaveResult result = Tick0(sender);
		
		activeData			= null;
		activeAgent 		= null;
		tickActive 			= false;
		
		if (resetRequest) { Reset(agent, sender, data); }
		
		return result;
	}
	
	// NOTE: Reset will not clear the agent reflection!
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)  { resetRequest = true; return; }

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
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 12: // StartAnimationAction
			if ((init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure))
			{ result = BehaveResult.Failure; }
			else if (ATFStartAnimation != null)
			{ result = ATFStartAnimation(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
			// SeekTarget and Duration dispatch exactly like StartAnimation, through their own
			// delegate slots.
			case 10: // SeekTargetAction
			if ((init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure))
			{ result = BehaveResult.Failure; }
			else if (ATFSeekTarget != null)
			{ result = ATFSeekTarget(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
			case 19: // Duration
			if ((init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure))
			{ result = BehaveResult.Failure; }
			else if (DTFDuration != null)
			{ result = DTFDuration(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 12: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break; // StartAnimationAction
			case 10: if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break; // SeekTargetAction
			case 19: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break; // Duration
		}
		
		// Id 19 without a reset delegate is also passed to the agent's Reset.
		sender.ActiveAgent.Reset(sender);
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	// Set delegates used to tick actions through strict reference - this is the default behaviour;
	
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 12: AIFStartAnimation = init; break; // StartAnimationAction
			case 10: AIFSeekTarget = init; break; // SeekTargetAction
			case 19: DIFDuration = init; break; // Duration
			default: return false;
		}
		
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 12: ATFStartAnimation = tick; break; // StartAnimationAction
			case 10: ATFSeekTarget = tick; break; // SeekTargetAction
			case 19: DTFDuration = tick; break; // Duration
			default: return false;
		}
		
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 12: ARFStartAnimation = reset; break; // StartAnimationAction
			case 10: ARFSeekTarget = reset; break; // SeekTargetAction
			case 19: DRFDuration = reset; break; // Duration
			default: return false;
		}
		
		return true;
	}

	public override void ReflectForwards(object target)
	{
		if (target == null) { return; }
		ReflectForwards(target, 12, "StartAnimationAction"); // StartAnimationAction
		ReflectForwards(target, 10, "SeekTargetAction"); // SeekTargetAction
		// The decorator is passed under the name "DurationDecorator", while its fields and
		// comments use Duration.
		ReflectForwards(target, 19, "DurationDecorator"); // Duration
	}

	public override void ResetForwards(object target)
	{
		// Clears all nine forward fields, three for each id.
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target); // StartAnimationAction
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target); // StartAnimationAction
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target); // StartAnimationAction
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target); // SeekTargetAction
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target); // SeekTargetAction
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target); // SeekTargetAction
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target); // Duration
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target); // Duration
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target); // Duration
	}
	
	// Tree actions
	
	int 						idx0 = 0;
	bool						rst0 = false;
	bool						rst1 = false;
	bool						rst2 = false;
	/// <summary>
	/// rst3 guards the SeekTarget leaf, which is reset through Reset2 and Tick2 rather than
	/// directly by Reset0.
	/// </summary>
	bool						rst3 = false;
	
	/// <summary>
	/// The same two-step sequence as the first tree, here StartAnimation with "walk" and then the
	/// Duration branch; while that branch returns Running, idx0 stays at 1 across ticks.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		
		
		SetActiveComponent(0);
		
		BehaveResult result;
		
		switch (idx0)
		{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			default: Reset0(sender); return BehaveResult.Success;
		}
		
		switch (result)
		{
			// On success the sequence advances by one step and reports Running, so each child
			// runs on a separate tick; after the second child it resets and reports Success.
			case BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			default: break;
		}
		
		return result;
	}
	void Reset0(Tree sender)
	{
		if (!rst0) { return; }
		
		idx0 = 0;
		Reset1(sender);
		// Reset2 also resets node 3, so Reset0 reaches every node of this tree.
		Reset2(sender);
		rst0 = false;
	}
	
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		
		
		SetActiveComponent(1);
			
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init1, sender, "walk", 0);
		
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		
		// The init flag stays false only while the action keeps returning Running, so the next
		// tick resumes the action rather than restarting it.
		init1 = !(result == BehaveResult.Running);
		
		switch (result)
		{
			case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			default: break;
		}
		return result;
	}
	void Reset1(Tree sender)
	{
		if (!rst1) { return; }
		
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "walk", 0);
		rst1 = false;
	}
	/// <summary>
	/// Duration branch with float 0.2: the decorator is ticked first, then its SeekTarget child.
	/// When the decorator succeeds, the child is ticked once and its result is returned. When the
	/// decorator fails, the branch is reset and reports Success, so the sequence does not fail.
	/// Example: decorator Running and child Success on the same tick gives Reset3 and Running, so
	/// the next tick starts the seek fresh.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		
		
		SetActiveComponent(2);
			
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.Duration, init2, sender, string.Empty, 0.2f);
		
		// Recorded as a decorator, so it overwrites lastTicked with the decorator id before Tick3
		// records the SeekTarget action.
		sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.Duration;
		
		switch (result)
		{
			case BehaveResult.Success:
			switch (Tick3(sender))
			{
				case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
				// A Running child after the decorator succeeds keeps init2 false, so the next tick
				// does not start the decorator fresh.
				default: init2 = false; return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Success;
			default:
			// While the decorator still reports Running, the child is ticked anyway; a child that
			// finishes early is reset so it starts fresh on the next tick, and the branch keeps
			// running.
			switch (Tick3(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset3(sender); break;
			}
			init2 = false;
			return BehaveResult.Running;
		}
	}
	void Reset2(Tree sender)
	{
		if (!rst2) { return; }
		
		init2 = true;
		// The decorator is reset with its own id and parameters before its child is reset.
		sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.Duration, sender, string.Empty, 0.2f);
		Reset3(sender);
		rst2 = false;
	}
	
	/// <summary>
	/// SeekTarget leaf with an empty string and float 1. init3 stays false only across Running
	/// results, and Tick2 also resets this node when the child finishes while the decorator is
	/// still running.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		
		
		SetActiveComponent(3);
			
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.SeekTarget, init3, sender, string.Empty, 1);
		
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.SeekTarget;
		
		// The init flag stays false only while the action keeps returning Running, so the next
		// tick resumes the action rather than restarting it.
		init3 = !(result == BehaveResult.Running);
		
		switch (result)
		{
			case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
			default: break;
		}
		return result;
	}
	void Reset3(Tree sender)
	{
		if (!rst3) { return; }
		
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.SeekTarget, sender, string.Empty, 1);
		rst3 = false;
	}
}

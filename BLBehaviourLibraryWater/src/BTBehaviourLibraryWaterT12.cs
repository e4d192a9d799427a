/*
 * Runs one fixed behaviour tree, named "WATER/NoAnimation". The tree is unrolled into numbered
 * TickN/ResetN method pairs, and each node keeps its own index, init and reset flags between
 * calls. Tick publishes the agent and data, then Tick0 walks nested sequence and decorator nodes.
 * Actions and decorators are not run here: they are dispatched by agent ID through
 * sender.TickAgent and sender.ResetAgent. Those calls use delegates registered by ID, or else fall
 * back to the sender's active agent. Subtree nodes hand control to separately generated trees held
 * in the ref fields. A Reset that arrives during a tick is deferred until that tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryWaterT12 : Tree
{
	/// <summary>
	/// Node number of the tree node being ticked, set by SetActiveComponent; it stays -1 until the
	/// first tick and then keeps the last node entered.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Agent ID of the action or decorator being dispatched; every path out of TickAgent and
	/// ResetAgent sets it back to -1, so between dispatches it reads -1.
	/// </summary>
	int activeID = -1;
	
	/// <summary>
	/// Parameters of the current dispatch, exposed through ActiveStringParameter and
	/// ActiveFloatParameter; TickAgent resets them to empty and 0 on exit.
	/// </summary>
	string activeStringParameter = string.Empty;
	float activeFloatParameter;
	
	/// <summary>
	/// Context and the last ticked action and decorator are stored as library enums but exposed as
	/// ints; Reset returns all three to Unknown.
	/// </summary>
	BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
	BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
	BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
	
	/// <summary>
	/// Agent and data are only held for the length of Tick or Reset and are nulled afterwards, so
	/// ActiveAgent and ActiveData read null between calls.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was written most recently.
	/// </summary>
	int lastTicked;
	
	/// <summary>
	/// tickActive is true only while Tick runs; resetRequest records a Reset that arrived inside
	/// that window; init holds the init flag of the current TickAgent call.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	
	/// <summary>
	/// Three delegates per agent ID: an init forward (AIF/DIF), consulted only when a dispatch has
	/// init set; a tick forward (ATF/DTF); and a reset forward (ARF/DRF). A null field makes
	/// TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience;
	TickForward ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFWhileAlive;
	TickForward DTFWhileAlive;
	ResetForward DRFWhileAlive;
	TickForward DIFWhileTargetNotInRange;
	TickForward DTFWhileTargetNotInRange;
	ResetForward DRFWhileTargetNotInRange;
	TickForward DIFWhileTargetInRange;
	TickForward DTFWhileTargetInRange;
	ResetForward DRFWhileTargetInRange;
	TickForward DIFWhileTargetIsBite;
	TickForward DTFWhileTargetIsBite;
	ResetForward DRFWhileTargetIsBite;
	
	/// <summary>
	/// Each initN flag is true until its decorator's child first returns Running, and its ResetN
	/// restores it, so a decorator is dispatched with init=true only on its first tick after a
	/// reset. Nodes 4 and 14 each own a separate T15 instance, so their subtree state stays apart.
	/// </summary>
	bool init1 = true;
	bool init3 = true;
	BTBehaviourLibraryWaterT15 ref4 = new BTBehaviourLibraryWaterT15();
	bool init5 = true;
	bool init7 = true;
	BTBehaviourLibraryWaterT13 ref8 = new BTBehaviourLibraryWaterT13();
	BTBehaviourLibraryWaterT14 ref9 = new BTBehaviourLibraryWaterT14();
	BTBehaviourLibraryWaterT0 ref10 = new BTBehaviourLibraryWaterT0();
	bool init11 = true;
	bool init12 = true;
	BTBehaviourLibraryWaterT15 ref14 = new BTBehaviourLibraryWaterT15();
	
	/// <summary>
	/// Initialises Core and the base tree with the agent, then binds forwards from the agent via
	/// ReflectForwards when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryWaterT12(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection switched on.
	/// </summary>
	internal BTBehaviourLibraryWaterT12(IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Only initialises Core; with no forwards set, each dispatch falls back to sender.ActiveAgent
	/// until forwards are registered.
	/// </summary>
	internal BTBehaviourLibraryWaterT12()
	{
		Core.Init();
	}
	
	public override System.Type LibraryActions
	{
		get{ return typeof(BLBehaviourLibraryWater.ActionType);}
	}
	
	public override bool TickActive
	{
		get{ return tickActive;}
	}
	
	public override int ActiveContext
	{
		get{ return (int) activeContext;}
		set{ activeContext = (BLBehaviourLibraryWater.ContextType) value;}
	}
	
	/// <summary>
	/// Fixed tick frequency of 5 reported to the runtime.
	/// </summary>
	public override float Frequency
	{
		get {return 5.000000f;}
	}
	
	public override int ActiveID
	{
		get{ return activeID;}
	}
	
	public override string ActiveStringParameter
	{
		get{ return activeStringParameter;}
	}
	
	public override float ActiveFloatParameter
	{
		get{ return activeFloatParameter;}
	}
	
	public override IAgent ActiveAgent
	{
		get{ return activeAgent;}
	}
	
	public override object ActiveData
	{
		get{ return activeData;}
	}
	
	public override int LastTicked
	{
		get{ return lastTicked;}
	}
	
	public override int LastTickedAction
	{
		get{ return (int) lastTickedAction;}
		// Writing the action also overwrites lastTicked with the same number; the decorator setter
		// below does the same for decorators.
		set{ lastTickedAction = (BLBehaviourLibraryWater.ActionType) value; lastTicked = (int) lastTickedAction; }
	}
	
	public override int LastTickedDecorator
	{
		get{ return (int) lastTickedDecorator;}
		set{ lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType) value; lastTicked = (int) lastTickedDecorator; }
	}
	
	public override float LastTickTime
	{
		get{ return lastTickTime;}
	}
	
	public override string Name
	{
		get { return "WATER/NoAnimation";}
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent
	{
		get{ return activeComponent;}
	}
	
	public override bool TickInit
	{
		get{ return init;}
	}
	
	public override Tree ActiveReferenceTree
	{
		get{ return activeReferenceTree;}
	}
	
	public override int DataSize
	{
		get { return 406;}
	}
	
	public override bool DebugAvailable
	{
		get { return false;}
	}
	
	public override byte[] AssetData
	{
		get { return null;}
	}
		
	/// <summary>
	/// Always reports plugged in; assignments are ignored.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set {}
	}
	
	/// <summary>
	/// Records which node is being ticked. For subtree nodes 4, 8, 9, 10 and 14 it exposes the
	/// subtree instance through ActiveReferenceTree; any other node sets it to null. These are node
	/// numbers, not agent IDs: component 9 is the T14 subtree, whereas agent ID 9 dispatches Stop.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		case 8:
			activeReferenceTree = ref8;
			break;
		case 9:
			activeReferenceTree = ref9;
			break;
		case 10:
			activeReferenceTree = ref10;
			break;
		case 14:
			activeReferenceTree = ref14;
			break;
		case 4:
			activeReferenceTree = ref4;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Runs one tick: publishes agent, data and Resources.Time, advances the root sequence once and
	/// clears agent and data again. tickActive brackets the walk, so a Reset called while the tree
	/// is running is only flagged and is performed here after the walk, rather than clearing node
	/// state mid-walk.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		// Performs a reset deferred during the tick, using the arguments of this Tick call.
		if (resetRequest)
			Reset(agent, sender, data);
		
		return result;
	}
	
	/// <summary>
	/// During a tick, only flags the request for Tick to act on. Otherwise it clears the flag and
	/// runs Reset0 with the given agent and data; Reset0 skips nodes that have not been ticked
	/// since their last reset.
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
		
		// Written through the fields rather than the setters, so lastTicked keeps its previous
		// value after a reset.
		lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches one action or decorator by agent ID. When init is true and an init forward
	/// exists, a Failure from it fails the call at once. Any other init result falls through, and
	/// the tick forward runs in the same call. With no tick forward, sender.ActiveAgent ticks
	/// instead. Example: ID 14 with init=true, DIFWhileAlive returning Success and DTFWhileAlive
	/// null yields sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Action IDs are 1 to 11 except 8; decorator IDs are 13, 14 and 18 to 20.
		switch(id)
		{
		case 9:
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (ATFStop != null)
				result = ATFStop(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 10:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (ATFWait != null)
				result = ATFWait(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 11:
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (ATFWalkRandomDir != null)
				result = ATFWalkRandomDir(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 7:
			if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (ATFSeekTarget != null)
				result = ATFSeekTarget(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 2:
			if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (ATFAttack != null)
				result = ATFAttack(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 5:
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (ATFEvadeTarget != null)
				result = ATFEvadeTarget(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 4:
			if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (ATFDieEffect != null)
				result = ATFDieEffect(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 6:
			if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (ATFNotifyDeath != null)
				result = ATFNotifyDeath(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 1:
			if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (ATFAdjustExperience != null)
				result = ATFAdjustExperience(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 3:
			if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (ATFDestroy != null)
				result = ATFDestroy(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 13:
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (DTFDuration != null)
				result = DTFDuration(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 14:
			if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (DTFWhileAlive != null)
				result = DTFWhileAlive(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 20:
			if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (DTFWhileTargetNotInRange != null)
				result = DTFWhileTargetNotInRange(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 18:
			if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (DTFWhileTargetInRange != null)
				result = DTFWhileTargetInRange(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 19:
			if (init && DIFWhileTargetIsBite != null && DIFWhileTargetIsBite(sender) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if (DTFWhileTargetIsBite != null)
				result = DTFWhileTargetIsBite(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		// Any other ID logs an error and fails the node that dispatched it.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		
		// Reached on every path, including the invalid-ID path, so the dispatch state reads -1,
		// empty and 0 between calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// Mirrors TickAgent for resets: a registered reset forward handles the ID and returns early,
	/// having cleared only activeID. Unlike TickAgent, an ID with no case logs nothing and simply
	/// reaches the agent fallback.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 9:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 10:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 11:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 7:
			if (ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 2:
			if (ARFAttack != null)
			{
				ARFAttack(sender);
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
		case 6:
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
		case 13:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 14:
			if (DRFWhileAlive != null)
			{
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			break;
		case 20:
			if (DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 18:
			if (DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if (DRFWhileTargetIsBite != null)
			{
				DRFWhileTargetIsBite(sender);
				activeID = -1;
				return;
			}
			break;
		}
		
		// Fallback when no reset forward is registered for the ID, or when the ID has no case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Stores an init forward for one of the 15 known IDs and returns true; any other ID returns
	/// false and changes nothing. Storing null removes the forward, so TickAgent skips the init
	/// check for that ID.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 9:
			AIFStop = init;
			break;
		case 10:
			AIFWait = init;
			break;
		case 11:
			AIFWalkRandomDir = init;
			break;
		case 7:
			AIFSeekTarget = init;
			break;
		case 2:
			AIFAttack = init;
			break;
		case 5:
			AIFEvadeTarget = init;
			break;
		case 4:
			AIFDieEffect = init;
			break;
		case 6:
			AIFNotifyDeath = init;
			break;
		case 1:
			AIFAdjustExperience = init;
			break;
		case 3:
			AIFDestroy = init;
			break;
		case 13:
			DIFDuration = init;
			break;
		case 14:
			DIFWhileAlive = init;
			break;
		case 20:
			DIFWhileTargetNotInRange = init;
			break;
		case 18:
			DIFWhileTargetInRange = init;
			break;
		case 19:
			DIFWhileTargetIsBite = init;
			break;
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Same ID table as SetInitForward, for tick forwards; a null entry makes TickAgent fall back
	/// to sender.ActiveAgent.Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 9:
			ATFStop = tick;
			break;
		case 10:
			ATFWait = tick;
			break;
		case 11:
			ATFWalkRandomDir = tick;
			break;
		case 7:
			ATFSeekTarget = tick;
			break;
		case 2:
			ATFAttack = tick;
			break;
		case 5:
			ATFEvadeTarget = tick;
			break;
		case 4:
			ATFDieEffect = tick;
			break;
		case 6:
			ATFNotifyDeath = tick;
			break;
		case 1:
			ATFAdjustExperience = tick;
			break;
		case 3:
			ATFDestroy = tick;
			break;
		case 13:
			DTFDuration = tick;
			break;
		case 14:
			DTFWhileAlive = tick;
			break;
		case 20:
			DTFWhileTargetNotInRange = tick;
			break;
		case 18:
			DTFWhileTargetInRange = tick;
			break;
		case 19:
			DTFWhileTargetIsBite = tick;
			break;
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Same ID table again, for the reset forwards that ResetAgent calls.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 9:
			ARFStop = reset;
			break;
		case 10:
			ARFWait = reset;
			break;
		case 11:
			ARFWalkRandomDir = reset;
			break;
		case 7:
			ARFSeekTarget = reset;
			break;
		case 2:
			ARFAttack = reset;
			break;
		case 5:
			ARFEvadeTarget = reset;
			break;
		case 4:
			ARFDieEffect = reset;
			break;
		case 6:
			ARFNotifyDeath = reset;
			break;
		case 1:
			ARFAdjustExperience = reset;
			break;
		case 3:
			ARFDestroy = reset;
			break;
		case 13:
			DRFDuration = reset;
			break;
		case 14:
			DRFWhileAlive = reset;
			break;
		case 20:
			DRFWhileTargetNotInRange = reset;
			break;
		case 18:
			DRFWhileTargetInRange = reset;
			break;
		case 19:
			DRFWhileTargetIsBite = reset;
			break;
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Does nothing for a null target. Otherwise it passes each of the 15 IDs, paired with its node
	/// label plus an Action or Decorator suffix, to the base three-argument overload.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;
		
		ReflectForwards(target, 9, "StopAction");
		ReflectForwards(target, 10, "WaitAction");
		ReflectForwards(target, 11, "WalkRandomDirAction");
		ReflectForwards(target, 7, "SeekTargetAction");
		ReflectForwards(target, 2, "AttackAction");
		ReflectForwards(target, 5, "EvadeTargetAction");
		ReflectForwards(target, 4, "DieEffectAction");
		ReflectForwards(target, 6, "NotifyDeathAction");
		ReflectForwards(target, 1, "AdjustExperienceAction");
		ReflectForwards(target, 3, "DestroyAction");
		ReflectForwards(target, 13, "DurationDecorator");
		ReflectForwards(target, 14, "WhileAliveDecorator");
		ReflectForwards(target, 20, "WhileTargetNotInRangeDecorator");
		ReflectForwards(target, 18, "WhileTargetInRangeDecorator");
		ReflectForwards(target, 19, "WhileTargetIsBiteDecorator");
	}
	
	/// <summary>
	/// Passes all 45 delegate fields (15 IDs, each with an init, tick and reset forward) by
	/// reference to Resources.ClearDelegate, together with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsBite, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsBite, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsBite, target);
	}
	
	/// <summary>
	/// idx0 is the root sequence's position (0 for node 1, 1 for node 10); rst0 marks that the root
	/// was ticked since its last reset, so Reset0 can return at once otherwise.
	/// </summary>
	int idx0 = 0;
	bool rst0;
	/// <summary>
	/// Root sequence: each call ticks only the child at idx0. A child Success advances idx0 and
	/// returns Running, so the next child starts on the following tick. Success of the last child,
	/// or any Failure, resets the sequence and is returned. Example: node 1 succeeds, idx0 becomes
	/// 1 and Running is returned; next tick T0 succeeds, idx0 becomes 2, the sequence resets and
	/// returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		
		// Sequence
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick10(sender);
			break;
		// An index past the last child resets the sequence and reports Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		
		switch(result)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			else
				return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}
		
		// A Running child leaves idx0 unchanged, so the same child is ticked again next time.
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets node 1's branch, then node 10's, and clears rst0 so a second reset before the next
	/// tick does nothing.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		
		idx0 = 0;
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}
	
	bool rst1;
	/// <summary>
	/// Decorator node 1 (ID 14, float 0) around sequence node 2. Decorator Success ticks the child
	/// and passes up its final result. Decorator Failure resets the node and reports Success,
	/// ending it without failing the parent. Any other decorator result still ticks the child but
	/// returns Running, resetting the child if it finished. init1 drops to false whenever Running
	/// is returned.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		
		// Decorator 14: WhileAlive
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(14, init1, sender, string.Empty, 0);
		// Recorded on sender through the setter, which also updates the sender's lastTicked.
		sender.LastTickedDecorator = 14;
		switch(result)
		{
		case BehaveResult.Success:
			// Child 2: Sequence
			switch(Tick2(sender))
			{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				init1 = false;
				return BehaveResult.Running;
			}
		// Example: if ID 14 fails on the first tick, Reset1 runs, Tick1 returns Success, and Tick0
		// moves on to the T0 subtree on the next tick.
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		default:
			// Child 2: Sequence
			BehaveResult tresult = Tick2(sender);
			switch(tresult)
			{
			case BehaveResult.Success:
			// A finished child under a still-running decorator is reset, so it starts over on the
			// next tick while the decorator keeps control.
			case BehaveResult.Failure:
				Reset2(sender);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Restores init1, resets the decorator through sender.ResetAgent with the same ID and
	/// parameters used when ticking it, then resets the child sequence.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		
		init1 = true;
		sender.ResetAgent(14, sender, string.Empty, 0);
		Reset2(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// Position of sequence node 2: 0 for decorator node 3, 1 for decorator node 5.
	/// </summary>
	int idx2 = 0;
	bool rst2;
	/// <summary>
	/// Sequence node 2 follows the same one-child-per-tick rules as the root sequence.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		
		// Sequence
		SetActiveComponent(2);
		BehaveResult result;
		switch(idx2)
		{
		case 0:
			result = Tick3(sender);
			break;
		case 1:
			result = Tick5(sender);
			break;
		default:
			Reset2(sender);
			return BehaveResult.Success;
		}
		
		switch(result)
		{
		case BehaveResult.Success:
			idx2++;
			if (idx2 >= 2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			else
				return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset2(Tree sender)
	{
		if (!rst2)
			return;
		
		idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		rst2 = false;
	}
	
	bool rst3;
	/// <summary>
	/// Decorator node 3 (ID 20, float 10) around the T15 subtree in node 4, with the same result
	/// mapping as Tick1. Example: on the first tick after a reset, ID 20 returns Success and T15
	/// returns Running. init3 becomes false and Running goes up, so the next tick dispatches ID 20
	/// with init=false.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		
		// Decorator 20: WhileTargetNotInRange
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(20, init3, sender, string.Empty, 10);
		sender.LastTickedDecorator = 20;
		switch(result)
		{
		case BehaveResult.Success:
			// Child 4: Tree (T15)
			switch(Tick4(sender))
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
			// Child 4: Tree (T15)
			BehaveResult tresult = Tick4(sender);
			switch(tresult)
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset4(sender);
				break;
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Passes the same float 10 as Tick3, so the reset forward sees the parameters of the node it
	/// resets.
	/// </summary>
	void Reset3(Tree sender)
	{
		if (!rst3)
			return;
		
		init3 = true;
		sender.ResetAgent(20, sender, string.Empty, 10);
		Reset4(sender);
		rst3 = false;
	}
	
	bool rst4;
	/// <summary>
	/// Ticks node 4's T15 instance with the sender's agent and data rather than this tree's own
	/// fields. A finished result resets the subtree before it is returned; Running passes up
	/// unchanged.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		
		// Tree: T15
		SetActiveComponent(4);
		BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
		case BehaveResult.Success:
			Reset4(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the subtree only if it was ticked since its last reset.
	/// </summary>
	void Reset4(Tree sender)
	{
		if (!rst4)
			return;
		
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	
	bool rst5;
	/// <summary>
	/// Decorator node 5 (ID 18, float 10) around sequence node 6. Since node 5 is the last child of
	/// node 2, a Failure of ID 18 makes node 5 succeed and node 2 finish with Success.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		
		// Decorator 18: WhileTargetInRange
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(18, init5, sender, string.Empty, 10);
		sender.LastTickedDecorator = 18;
		switch(result)
		{
		case BehaveResult.Success:
			// Child 6: Sequence
			switch(Tick6(sender))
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
			// Child 6: Sequence
			BehaveResult tresult = Tick6(sender);
			switch(tresult)
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset6(sender);
				break;
			}
			init5 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset5(Tree sender)
	{
		if (!rst5)
			return;
		
		// Restores init5 before resetting decorator ID 18 and sequence node 6.
		init5 = true;
		sender.ResetAgent(18, sender, string.Empty, 10);
		Reset6(sender);
		rst5 = false;
	}
	
	int idx6 = 0;
	bool rst6;
	/// <summary>
	/// Sequence node 6 ticks decorator node 7, then sequence node 13, one per tick.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		
		// Sequence
		SetActiveComponent(6);
		BehaveResult result;
		switch(idx6)
		{
		case 0:
			result = Tick7(sender);
			break;
		case 1:
			result = Tick13(sender);
			break;
		default:
			Reset6(sender);
			return BehaveResult.Success;
		}
		
		switch(result)
		{
		case BehaveResult.Success:
			idx6++;
			if (idx6 >= 2)
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			else
				return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset6(Tree sender)
	{
		if (!rst6)
			return;
		
		// Resetting node 6 cascades into node 7's T13 branch and the whole of sequence node 13.
		idx6 = 0;
		Reset7(sender);
		Reset13(sender);
		rst6 = false;
	}
	
	bool rst7;
	/// <summary>
	/// Decorator node 7 (ID 19, float 0) around the T13 subtree in node 8; a Failure of ID 19 lets
	/// sequence node 6 move on to node 13.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		
		// Decorator 19: WhileTargetIsBite
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(19, init7, sender, string.Empty, 0);
		sender.LastTickedDecorator = 19;
		switch(result)
		{
		case BehaveResult.Success:
			// Child 8: Tree (T13)
			switch(Tick8(sender))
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
			// Child 8: Tree (T13)
			BehaveResult tresult = Tick8(sender);
			switch(tresult)
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset8(sender);
				break;
			}
			init7 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset7(Tree sender)
	{
		if (!rst7)
			return;
		
		init7 = true;
		sender.ResetAgent(19, sender, string.Empty, 0);
		Reset8(sender);
		rst7 = false;
	}
	
	bool rst8;
	/// <summary>
	/// Ticks the T13 instance in node 8 with the sender's agent and data, resetting it once it
	/// finishes.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		
		// Tree: T13
		SetActiveComponent(8);
		BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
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
	
	void Reset8(Tree sender)
	{
		if (!rst8)
			return;
		
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
	
	bool rst9;
	/// <summary>
	/// Subtree node 9 (T14) is reached only through decorator node 12, which also resets it.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		
		// Tree: T14
		SetActiveComponent(9);
		BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
		case BehaveResult.Success:
			Reset9(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	void Reset9(Tree sender)
	{
		if (!rst9)
			return;
		
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}
	
	bool rst10;
	/// <summary>
	/// Second child of the root: the T0 subtree, ticked once node 1 has reported Success.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		
		// Tree: T0
		SetActiveComponent(10);
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
		case BehaveResult.Success:
			Reset10(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	void Reset10(Tree sender)
	{
		if (!rst10)
			return;
		
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
	
	bool rst11;
	/// <summary>
	/// Decorator node 11 dispatches ID 20 like node 3, but with float 5, and wraps its own T15
	/// instance in node 14. init11 and rst11 keep its state separate from node 3's.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		
		// Decorator 20: WhileTargetNotInRange
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent(20, init11, sender, string.Empty, 5);
		sender.LastTickedDecorator = 20;
		switch(result)
		{
		case BehaveResult.Success:
			// Child 14: Tree (T15)
			switch(Tick14(sender))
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
			// Child 14: Tree (T15)
			BehaveResult tresult = Tick14(sender);
			switch(tresult)
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset14(sender);
				break;
			}
			init11 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset11(Tree sender)
	{
		if (!rst11)
			return;
		
		init11 = true;
		// Uses float 5 to match Tick11, not the 10 used for the same ID in Reset3.
		sender.ResetAgent(20, sender, string.Empty, 5);
		Reset14(sender);
		rst11 = false;
	}
	
	bool rst12;
	/// <summary>
	/// Decorator node 12 (ID 18, float 5) around the T14 subtree in node 9, following node 5's
	/// result mapping with a different parameter and child.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		
		// Decorator 18: WhileTargetInRange
		SetActiveComponent(12);
		BehaveResult result = sender.TickAgent(18, init12, sender, string.Empty, 5);
		sender.LastTickedDecorator = 18;
		switch(result)
		{
		case BehaveResult.Success:
			// Child 9: Tree (T14)
			switch(Tick9(sender))
			{
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
			default:
				init12 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Success;
		default:
			// Child 9: Tree (T14)
			BehaveResult tresult = Tick9(sender);
			switch(tresult)
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset9(sender);
				break;
			}
			init12 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset12(Tree sender)
	{
		if (!rst12)
			return;
		
		init12 = true;
		sender.ResetAgent(18, sender, string.Empty, 5);
		Reset9(sender);
		rst12 = false;
	}
	
	int idx13 = 0;
	bool rst13;
	/// <summary>
	/// Sequence node 13 ticks node 11, then node 12; its Success completes sequence node 6.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		
		// Sequence
		SetActiveComponent(13);
		BehaveResult result;
		switch(idx13)
		{
		case 0:
			result = Tick11(sender);
			break;
		case 1:
			result = Tick12(sender);
			break;
		default:
			Reset13(sender);
			return BehaveResult.Success;
		}
		
		switch(result)
		{
		case BehaveResult.Success:
			idx13++;
			if (idx13 >= 2)
			{
				Reset13(sender);
				return BehaveResult.Success;
			}
			else
				return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset13(Tree sender)
	{
		if (!rst13)
			return;
		
		// Resetting node 13 rewinds to node 11 and cascades through both decorators and their
		// subtrees.
		idx13 = 0;
		Reset11(sender);
		Reset12(sender);
		rst13 = false;
	}
	
	bool rst14;
	/// <summary>
	/// Ticks node 14's T15 instance, which is separate from node 4's, resetting it once it
	/// finishes.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		
		// Tree: T15
		SetActiveComponent(14);
		BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
		case BehaveResult.Success:
			Reset14(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset14(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Guarded by rst14, so Reset11 and Tick11 can both call it without resetting the subtree
	/// twice.
	/// </summary>
	void Reset14(Tree sender)
	{
		if (!rst14)
			return;
		
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}
	
}

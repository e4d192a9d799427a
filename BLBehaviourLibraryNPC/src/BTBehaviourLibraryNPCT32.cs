/*
 * Runs one fixed behaviour tree for an agent, one step per call to Tick, by walking sequence,
 * decorator, action and nested-tree nodes and reporting Success, Failure or Running. Leaf actions
 * and decorators are not carried out here: each node calls the sender's TickAgent or ResetAgent
 * with a numeric ID. TickAgent sends that ID to delegates stored through SetInitForward,
 * SetTickForward, SetResetForward or ReflectForwards, or else to the sender's active agent. Each
 * node keeps its progress in idx, init and rst fields, so a Running node resumes at the same child
 * on the next Tick. A Reset requested while a tick is in progress is held back until that tick
 * finishes.
 */
using System;
using Behave.Runtime;

/// <summary>
/// A single instance holds the progress of every node, so one instance should drive one agent's run
/// at a time; the nested ref fields are separate instances whose progress is kept alongside.
/// </summary>
public class BTBehaviourLibraryNPCT32 : Tree
{
	float activeFloatParameter;
	IAgent activeAgent = null;
	object activeData = null;
	Tree activeReferenceTree = null;
	float lastTickTime = 0;
	int lastTicked;
	/// <summary>
	/// Set by SetActiveComponent to the node ID being ticked, so a caller reading ActiveComponent
	/// during a handler call sees which node issued it; the field is not cleared when Tick returns,
	/// so afterwards it holds the last node visited.
	/// </summary>
	int activeComponent = -1;
	
	/// <summary>
	/// True only while Tick is on the stack; Reset checks it to tell a call made from inside a
	/// handler apart from one made outside a tick.
	/// </summary>
	bool tickActive = false;
	/// <summary>
	/// Set when Reset arrives during a tick, then consumed at the end of Tick, which runs the
	/// deferred Reset with the same agent, sender and data.
	/// </summary>
	bool resetRequest = false;
	/// <summary>
	/// Holds the action or decorator ID only for the length of one TickAgent or ResetAgent call and
	/// returns to -1 afterwards, so handlers can read ActiveID to learn which ID invoked them.
	/// </summary>
	int activeID = -1;
	string activeStringParameter = string.Empty;
	/// <summary>
	/// Copy of the init flag passed to the current TickAgent call and exposed as TickInit; it keeps
	/// its last value after the call returns.
	/// </summary>
	bool init = true;

	/// <summary>
	/// ActiveContext can be written from outside; Reset sets it back to Unknown.
	/// </summary>
	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	/// <summary>
	/// LastTickedAction and LastTickedDecorator are written by the nodes after every leaf call and
	/// set back to Unknown by Reset.
	/// </summary>
	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	//ticks
	TickForward AIFStop;
	/// <summary>
	/// Each action or decorator ID has three handler slots. The slot ending in IF is called by
	/// TickAgent only on a call whose init flag is true, the slot ending in TF on each tick, and
	/// the slot ending in RF by ResetAgent. A null slot makes that call fall back to the sender's
	/// active agent.
	/// </summary>
	TickForward ATFStop;
	ResetForward ARFStop;
   
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
   
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
   
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
   
	TickForward AIFLookAtTarget;
	TickForward ATFLookAtTarget;
	ResetForward ARFLookAtTarget;
   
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
   
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
   
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
   
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
   
	TickForward AIFSendMessage;
	TickForward ATFSendMessage;
	ResetForward ARFSendMessage;
   
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
   
	TickForward DIFWhileTargetNotInRange;
	TickForward DTFWhileTargetNotInRange;
	ResetForward DRFWhileTargetNotInRange;
   
	TickForward DIFWhileNotHealth;
	TickForward DTFWhileNotHealth;
	ResetForward DRFWhileNotHealth;
   
	TickForward DIFWhileHealth;
	TickForward DTFWhileHealth;
	ResetForward DRFWhileHealth;
   
	TickForward DIFWhileTargetInRange;
	TickForward DTFWhileTargetInRange;
	ResetForward DRFWhileTargetInRange;
   
	TickForward DIFWhileAlive;
	TickForward DTFWhileAlive;
	ResetForward DRFWhileAlive;
   
	TickForward DIFWhileNotCreative;
	TickForward DTFWhileNotCreative;
	ResetForward DRFWhileNotCreative;
   
	TickForward DIFWhileTargetIsPlayer;
	TickForward DTFWhileTargetIsPlayer;
	ResetForward DRFWhileTargetIsPlayer;
   
	TickForward DIFWhileNotAngry;
	TickForward DTFWhileNotAngry;
	ResetForward DRFWhileNotAngry;
   
	TickForward DIFWhileAngry;
	TickForward DTFWhileAngry;
	ResetForward DRFWhileAngry;
   
	TickForward DIFWhileTargetIsMob;
	TickForward DTFWhileTargetIsMob;
	ResetForward DRFWhileTargetIsMob;
    #pragma warning disable 414
	//nodes
	int idx0 = 0;
	/// <summary>
	/// Per-node state, numbered like the Tick and Reset methods. idx holds the child a sequence
	/// node will tick next. init is the init flag sent to a leaf and stays false while the node
	/// keeps returning Running. rst is true once a node has been ticked since its last reset, so
	/// Reset can skip subtrees that have nothing to undo. All rst fields start true, so the first
	/// Reset reaches every node.
	/// </summary>
	bool rst0 = true;
	int idx1 = 0;
	bool rst1 = true;
	bool init2 = true;
	bool rst2 = true;
	int idx3 = 0;
	bool rst3 = true;
	bool init4 = true;
	bool rst4 = true;
	int idx5 = 0;
	bool rst5 = true;
	bool init6 = true;
	bool rst6 = true;
	int idx7 = 0;
	bool rst7 = true;
	bool init8 = true;
	bool rst8 = true;
	/// <summary>
	/// Nested trees used as child nodes; each field is ticked and reset by its matching Tick and
	/// Reset pair, and SetActiveComponent exposes it as ActiveReferenceTree while that node is
	/// active.
	/// </summary>
	BTBehaviourLibraryNPCT37 ref9 = new BTBehaviourLibraryNPCT37();
	bool rst9 = true;
	bool init10 = true;
	bool rst10 = true;
	BTBehaviourLibraryNPCT36 ref11 = new BTBehaviourLibraryNPCT36();
	bool rst11 = true;
	bool init12 = true;
	bool rst12 = true;
	BTBehaviourLibraryNPCT31 ref13 = new BTBehaviourLibraryNPCT31();
	bool rst13 = true;
	bool init14 = true;
	bool rst14 = true;
	BTBehaviourLibraryNPCT31 ref15 = new BTBehaviourLibraryNPCT31();
	bool rst15 = true;
	BTBehaviourLibraryNPCT37 ref16 = new BTBehaviourLibraryNPCT37();
	bool rst16 = true;
	BTBehaviourLibraryNPCT34 ref17 = new BTBehaviourLibraryNPCT34();
	bool rst17 = true;
	bool init18 = true;
	bool rst18 = true;
	bool init19 = true;
	bool rst19 = true;
	#pragma warning restore 414

	/// <summary>
	/// Calls Core.Init, binds the base Tree to the agent, and when reflectAgent is true runs
	/// ReflectForwards against that agent; the reflection step does nothing if the agent is null.
	/// </summary>
	internal BTBehaviourLibraryNPCT32(IAgent agent, bool reflectAgent)
	{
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
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryNPCT32(IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Only calls Core.Init; it neither binds an agent through base.Init nor registers handlers, so
	/// agent, sender and data arrive with each Tick and Reset call.
	/// </summary>
	internal BTBehaviourLibraryNPCT32()
	{
		Core.Init();
	}

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
	public override bool TickActive { get { return tickActive; } }

	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
	/// <summary>
	/// Fixed value returned to callers of the base Tree; nothing in this class reads it.
	/// </summary>
	public override float Frequency { get { return 3.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Writing either this or LastTickedDecorator also overwrites lastTicked, so LastTicked reports
	/// whichever was written most recently as a bare int, with no record of which kind it was.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "NPC/HugoBehaviour"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Exposes the init flag of the most recent TickAgent call, so a tick handler can tell a first
	/// call from a continuing one.
	/// </summary>
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 994; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true; writes are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Only the nested-tree node IDs 9, 11, 13, 15, 16 and 17 map to a reference tree; any other
	/// node ID clears ActiveReferenceTree to null, so it is non-null only while a nested tree node
	/// is the one most recently entered.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 9: activeReferenceTree = ref9; break;
			case 11: activeReferenceTree = ref11; break;
			case 13: activeReferenceTree = ref13; break;
			case 15: activeReferenceTree = ref15; break;
			case 16: activeReferenceTree = ref16; break;
			case 17: activeReferenceTree = ref17; break;
			default: activeReferenceTree = null; break;
		}
	}
   
	/// <summary>
	/// Performs one step of the whole tree and returns its state: Running means some node is still
	/// in progress and will resume on the next call. Agent and data are exposed through ActiveAgent
	/// and ActiveData only while the step runs.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		
		// Stamps the start time of this step for LastTickTime before any node runs.
		lastTickTime = Resources.Time;
		
		// The sender, not this instance, is passed down, and every leaf calls sender.TickAgent and
		// reads sender.ActiveAgent and sender.ActiveData, so which handlers run depends on the
		// tree given as sender.
		BehaveResult res = Tick0(sender);
		
		// Cleared before the deferred reset so that Reset sees tickActive false and actually runs
		// instead of requesting itself again.
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// Runs any Reset that a handler asked for during the step. The result already computed is
		// still returned, although the node state has now been cleared.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return res;
	}

	/// <summary>
	/// Clears all node progress from the root down and sets the last-ticked and context values back
	/// to Unknown. Agent and data are exposed while the leaves' reset handlers run, as they are in
	/// Tick.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A Reset issued from inside a handler during Tick is only recorded here; clearing node
		// state while the Tick methods are still walking it would leave them reading half-reset
		// indices.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}

		// Cleared before Reset0 so that a reset requested again by a handler during this reset is
		// honoured by the next Tick, not lost.
		resetRequest = false;

		activeAgent = agent;
		activeData = data;
		
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		// Writes the backing fields directly rather than going through the property setters, so
		// lastTicked keeps its previous value.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
   
	/// <summary>
	/// Carries out one leaf action or decorator for the given ID and returns its result; string and
	/// float parameters are exposed through ActiveStringParameter and ActiveFloatParameter only for
	/// the length of this call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult res = BehaveResult.Failure;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
	   
		// Every known ID follows the same three steps: the init handler, then the tick handler,
		// then the sender's active agent. IDs not listed here are logged and fail.
		switch (id)
		{
				case 13: //StopAction
				// On an init call, a Running result from the init handler ends this call as
				// Running and skips the tick handler. Any other result from the init handler is
				// dropped and execution continues below. For example, init true and AIFStop
				// returning Success means ATFStop, if set, decides the result in the same call.
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFStop != null) { res = ATFStop(sender); break; }
				// Without a tick handler the sender's active agent is ticked, so an ID whose slots
				// are all empty still produces a result, provided the sender has an active agent.
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 12: //StartAnimationAction
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFStartAnimation != null) { res = ATFStartAnimation(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 16: //WaitAction
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFWait != null) { res = ATFWait(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 17: //WalkRandomDirAction
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFWalkRandomDir != null) { res = ATFWalkRandomDir(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 8: //LookAtTargetAction
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFLookAtTarget != null) { res = ATFLookAtTarget(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 6: //DieEffectAction
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFDieEffect != null) { res = ATFDieEffect(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 9: //NotifyDeathAction
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFNotifyDeath != null) { res = ATFNotifyDeath(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 1: //AdjustExperienceAction
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFAdjustExperience != null) { res = ATFAdjustExperience(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 5: //DestroyAction
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFDestroy != null) { res = ATFDestroy(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 3: //AttackAction
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFAttack != null) { res = ATFAttack(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 10: //SeekTargetAction
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFSeekTarget != null) { res = ATFSeekTarget(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 7: //EvadeTargetAction
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFEvadeTarget != null) { res = ATFEvadeTarget(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 11: //SendMessageAction
				if (init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (ATFSendMessage != null) { res = ATFSendMessage(sender); break; }
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 19: //DurationDecorator
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFDuration != null) { res = DTFDuration(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 30: //WhileTargetNotInRangeDecorator
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFWhileTargetNotInRange != null) { res = DTFWhileTargetNotInRange(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 26: //WhileNotHealthDecorator
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFWhileNotHealth != null) { res = DTFWhileNotHealth(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 23: //WhileHealthDecorator
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFWhileHealth != null) { res = DTFWhileHealth(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 27: //WhileTargetInRangeDecorator
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFWhileTargetInRange != null) { res = DTFWhileTargetInRange(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 21: //WhileAliveDecorator
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFWhileAlive != null) { res = DTFWhileAlive(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 25: //WhileNotCreativeDecorator
				if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFWhileNotCreative != null) { res = DTFWhileNotCreative(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 29: //WhileTargetIsPlayerDecorator
				if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFWhileTargetIsPlayer != null) { res = DTFWhileTargetIsPlayer(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 24: //WhileNotAngryDecorator
				if (init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFWhileNotAngry != null) { res = DTFWhileNotAngry(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 22: //WhileAngryDecorator
				if (init && DIFWhileAngry != null && DIFWhileAngry(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFWhileAngry != null) { res = DTFWhileAngry(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

				case 28: //WhileTargetIsMobDecorator
				if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Running) { res = BehaveResult.Running; break; }
				if (DTFWhileTargetIsMob != null) { res = DTFWhileTargetIsMob(sender); break; }
				
				res = sender.ActiveAgent.Tick(sender);
				break;

			// An unknown ID is reported through Resources.LogError and treated as Failure, which
			// makes the calling node fail or, for a decorator, succeed without running its child.
			default: Resources.LogError("Tree evaluation error: Invalid ID: "+id); res = BehaveResult.Failure; break;
		} 

		 // The per-call values are restored on every path, including the error path, so they never
		 // outlast the handler call.
		 activeID = -1;
		 activeStringParameter = string.Empty;
		 activeFloatParameter = 0f;
		 return res;
	}

	/// <summary>
	/// Undoes one leaf: a registered reset handler replaces the fallback, which otherwise resets
	/// the sender's active agent. The ID and parameters are exposed while either runs.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
				case 13: //StopAction
				// The early return skips the fallback, so the agent's own Reset runs only when no
				// reset handler is stored for this ID.
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;

				case 12: //StartAnimationAction
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;

				case 16: //WaitAction
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;

				case 17: //WalkRandomDirAction
				if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
				break;

				case 8: //LookAtTargetAction
				if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; }
				break;

				case 6: //DieEffectAction
				if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
				break;

				case 9: //NotifyDeathAction
				if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;

				case 1: //AdjustExperienceAction
				if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
				break;

				case 5: //DestroyAction
				if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
				break;

				case 3: //AttackAction
				if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
				break;

				case 10: //SeekTargetAction
				if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
				break;

				case 7: //EvadeTargetAction
				if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
				break;

				case 11: //SendMessageAction
				if (ARFSendMessage != null) { ARFSendMessage(sender); activeID = -1; return; }
				break;

				case 19: //DurationDecorator
				if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				break;

				case 30: //WhileTargetNotInRangeDecorator
				if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
				break;

				case 26: //WhileNotHealthDecorator
				if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
				break;

				case 23: //WhileHealthDecorator
				if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
				break;

				case 27: //WhileTargetInRangeDecorator
				if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
				break;

				case 21: //WhileAliveDecorator
				if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
				break;

				case 25: //WhileNotCreativeDecorator
				if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }
				break;

				case 29: //WhileTargetIsPlayerDecorator
				if (DRFWhileTargetIsPlayer != null) { DRFWhileTargetIsPlayer(sender); activeID = -1; return; }
				break;

				case 24: //WhileNotAngryDecorator
				if (DRFWhileNotAngry != null) { DRFWhileNotAngry(sender); activeID = -1; return; }
				break;

				case 22: //WhileAngryDecorator
				if (DRFWhileAngry != null) { DRFWhileAngry(sender); activeID = -1; return; }
				break;

				case 28: //WhileTargetIsMobDecorator
				if (DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return; }
				break;
		}

		// Reached for IDs without a reset handler and for IDs not listed above; unlike TickAgent,
		// an unknown ID is not logged here.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the init handler for an ID, replacing any earlier one; passing null empties the slot.
	/// Returns false and stores nothing for IDs outside the 24 known ones.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 13: AIFStop = init; break;
			case 12: AIFStartAnimation = init; break;
			case 16: AIFWait = init; break;
			case 17: AIFWalkRandomDir = init; break;
			case 8: AIFLookAtTarget = init; break;
			case 6: AIFDieEffect = init; break;
			case 9: AIFNotifyDeath = init; break;
			case 1: AIFAdjustExperience = init; break;
			case 5: AIFDestroy = init; break;
			case 3: AIFAttack = init; break;
			case 10: AIFSeekTarget = init; break;
			case 7: AIFEvadeTarget = init; break;
			case 11: AIFSendMessage = init; break;
			case 19: DIFDuration = init; break;
			case 30: DIFWhileTargetNotInRange = init; break;
			case 26: DIFWhileNotHealth = init; break;
			case 23: DIFWhileHealth = init; break;
			case 27: DIFWhileTargetInRange = init; break;
			case 21: DIFWhileAlive = init; break;
			case 25: DIFWhileNotCreative = init; break;
			case 29: DIFWhileTargetIsPlayer = init; break;
			case 24: DIFWhileNotAngry = init; break;
			case 22: DIFWhileAngry = init; break;
			case 28: DIFWhileTargetIsMob = init; break;
			// The false result lets a caller that tries IDs in bulk learn which ones this tree
			// does not use.
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID table as SetInitForward, filling the slots TickAgent calls on each tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 13: ATFStop = tick; break;
			case 12: ATFStartAnimation = tick; break;
			case 16: ATFWait = tick; break;
			case 17: ATFWalkRandomDir = tick; break;
			case 8: ATFLookAtTarget = tick; break;
			case 6: ATFDieEffect = tick; break;
			case 9: ATFNotifyDeath = tick; break;
			case 1: ATFAdjustExperience = tick; break;
			case 5: ATFDestroy = tick; break;
			case 3: ATFAttack = tick; break;
			case 10: ATFSeekTarget = tick; break;
			case 7: ATFEvadeTarget = tick; break;
			case 11: ATFSendMessage = tick; break;
			case 19: DTFDuration = tick; break;
			case 30: DTFWhileTargetNotInRange = tick; break;
			case 26: DTFWhileNotHealth = tick; break;
			case 23: DTFWhileHealth = tick; break;
			case 27: DTFWhileTargetInRange = tick; break;
			case 21: DTFWhileAlive = tick; break;
			case 25: DTFWhileNotCreative = tick; break;
			case 29: DTFWhileTargetIsPlayer = tick; break;
			case 24: DTFWhileNotAngry = tick; break;
			case 22: DTFWhileAngry = tick; break;
			case 28: DTFWhileTargetIsMob = tick; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID table again, filling the slots ResetAgent calls; a null reset handler makes
	/// ResetAgent fall back to the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 13: ARFStop = reset; break;
			case 12: ARFStartAnimation = reset; break;
			case 16: ARFWait = reset; break;
			case 17: ARFWalkRandomDir = reset; break;
			case 8: ARFLookAtTarget = reset; break;
			case 6: ARFDieEffect = reset; break;
			case 9: ARFNotifyDeath = reset; break;
			case 1: ARFAdjustExperience = reset; break;
			case 5: ARFDestroy = reset; break;
			case 3: ARFAttack = reset; break;
			case 10: ARFSeekTarget = reset; break;
			case 7: ARFEvadeTarget = reset; break;
			case 11: ARFSendMessage = reset; break;
			case 19: DRFDuration = reset; break;
			case 30: DRFWhileTargetNotInRange = reset; break;
			case 26: DRFWhileNotHealth = reset; break;
			case 23: DRFWhileHealth = reset; break;
			case 27: DRFWhileTargetInRange = reset; break;
			case 21: DRFWhileAlive = reset; break;
			case 25: DRFWhileNotCreative = reset; break;
			case 29: DRFWhileTargetIsPlayer = reset; break;
			case 24: DRFWhileNotAngry = reset; break;
			case 22: DRFWhileAngry = reset; break;
			case 28: DRFWhileTargetIsMob = reset; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Calls the base overload once per action and decorator ID, pairing each ID with the name used
	/// in the TickAgent cases, so all 24 IDs are offered to the target.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target registers nothing and leaves any existing slots as they are.
		if (target != null)
		{
			ReflectForwards(target, 13, "StopAction");
			ReflectForwards(target, 12, "StartAnimationAction");
			ReflectForwards(target, 16, "WaitAction");
			ReflectForwards(target, 17, "WalkRandomDirAction");
			ReflectForwards(target, 8, "LookAtTargetAction");
			ReflectForwards(target, 6, "DieEffectAction");
			ReflectForwards(target, 9, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 5, "DestroyAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 10, "SeekTargetAction");
			ReflectForwards(target, 7, "EvadeTargetAction");
			ReflectForwards(target, 11, "SendMessageAction");
			ReflectForwards(target, 19, "DurationDecorator");
			ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 26, "WhileNotHealthDecorator");
			ReflectForwards(target, 23, "WhileHealthDecorator");
			ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 21, "WhileAliveDecorator");
			ReflectForwards(target, 25, "WhileNotCreativeDecorator");
			ReflectForwards(target, 29, "WhileTargetIsPlayerDecorator");
			ReflectForwards(target, 24, "WhileNotAngryDecorator");
			ReflectForwards(target, 22, "WhileAngryDecorator");
			ReflectForwards(target, 28, "WhileTargetIsMobDecorator");
		}
	}
   
	/// <summary>
	/// Passes every one of the 72 handler slots by reference, together with the target, to
	/// Resources.ClearDelegate, covering the IF, TF and RF slots of all 24 IDs.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);  
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);  
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);  
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);  
		Resources.ClearDelegate(ref AIFLookAtTarget, target);
		Resources.ClearDelegate(ref ATFLookAtTarget, target);
		Resources.ClearDelegate(ref ARFLookAtTarget, target);  
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);  
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);  
		Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Resources.ClearDelegate(ref ARFAdjustExperience, target);  
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);  
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);  
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);  
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);  
		Resources.ClearDelegate(ref AIFSendMessage, target);
		Resources.ClearDelegate(ref ATFSendMessage, target);
		Resources.ClearDelegate(ref ARFSendMessage, target);  
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);  
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);  
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);  
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);  
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);  
		Resources.ClearDelegate(ref DIFWhileAlive, target);
		Resources.ClearDelegate(ref DTFWhileAlive, target);
		Resources.ClearDelegate(ref DRFWhileAlive, target);  
		Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate(ref DRFWhileNotCreative, target);  
		Resources.ClearDelegate(ref DIFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsPlayer, target);  
		Resources.ClearDelegate(ref DIFWhileNotAngry, target);
		Resources.ClearDelegate(ref DTFWhileNotAngry, target);
		Resources.ClearDelegate(ref DRFWhileNotAngry, target);  
		Resources.ClearDelegate(ref DIFWhileAngry, target);
		Resources.ClearDelegate(ref DTFWhileAngry, target);
		Resources.ClearDelegate(ref DRFWhileAngry, target);  
		Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsMob, target); 
	}

	/// <summary>
	/// Root sequence with two children: node 18 (decorator 21, around node 1) and then nested tree
	/// 17. Node 1 runs decorator 25 around node 3 and then nested tree 16. Node 3 runs decorator 29
	/// around node 5 and then decorator 28 around nested tree 15. Node 5 runs decorator 24 around
	/// node 7, action 11, and then decorator 22 around nested tree 13. Node 7 runs decorator 30
	/// around nested tree 9 and then decorator 27 around nested tree 11.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult res0 = BehaveResult.Failure;
		// idx0 selects the child to resume; only 0 and 1 are children, so any other value counts
		// as finished.
		switch (idx0)
		{
			case 0: res0 = Tick18(sender); break;
			case 1: res0 = Tick17(sender); break;
			// An index past the last child resets the node and reports Success without ticking
			// anything.
			default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (res0)
		{
			// A child's success moves to the next child but returns Running, so that child starts
			// on the next Tick. For example, node 18 succeeding sets idx0 to 1 and returns
			// Running; a later success of node 17 sets idx0 to 2, which resets the node and
			// returns Success.
			case BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sends idx0 back to the first child and resets both children; the children's own rst flags
	/// skip any that were never ticked.
	/// </summary>
	void Reset0(Tree sender)
	{
		// Makes the reset a no-op when the node has not been ticked since its last reset, which
		// stops repeated ResetAgent calls down untouched branches.
		if (!rst0) { return; }
		idx0 = 0;
		Reset18(sender);
		Reset17(sender);
		rst0 = false;
	}
	/// <summary>
	/// Two-child sequence of node 2 and then nested tree 16, with the same one-child-per-tick
	/// behaviour as Tick0.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult res1 = BehaveResult.Failure;
		switch (idx1)
		{
			case 0: res1 = Tick2(sender); break;
			case 1: res1 = Tick16(sender); break;
			default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		switch (res1)
		{
			case BehaveResult.Success: idx1++; if (idx1 >= 2) { Reset1(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	void Reset1(Tree sender)
	{
		if (!rst1) { return; }
		idx1 = 0;
		Reset2(sender);
		Reset16(sender);
		rst1 = false;
	}
	/// <summary>
	/// Decorator node: ticks decorator 25 and reads its result. On Success the child's result
	/// decides the node's result. On Failure the node resets and reports Success without ticking
	/// the child. On Running the child is ticked anyway, restarted whenever it finishes, and the
	/// node stays Running.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// init2 is true on the first call after a reset and false while this node stays Running,
		// which is what makes TickAgent run the init handler once.
		BehaveResult res2 = sender.TickAgent(25, init2, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 25;
		switch (res2)
		{
			  case BehaveResult.Success:
			  switch (Tick3(sender))
			  {
					case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
					default: init2 = false; return BehaveResult.Running;
			  }
			  break;

			  // A failing decorator turns into Success for the parent, so the parent sequence
			  // moves on. For example, if decorator 25 fails, node 1 advances to nested tree 16 on
			  // the next Tick.
			  case BehaveResult.Failure: Reset2(sender); return BehaveResult.Success;
			  // While the decorator is Running, a finished child is reset, whether it succeeded or
			  // failed, so it starts again on the next tick; only the decorator's own Success or
			  // Failure ends the node.
			  default: 
			  switch (Tick3(sender))
			  {
				 case BehaveResult.Success: Reset3(sender); break;
				 case BehaveResult.Failure: goto case BehaveResult.Success;
			  }
			  init2 = false; return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets init2 back to true so the next tick is an init call, resets decorator 25 through the
	/// sender, then resets the child subtree.
	/// </summary>
	void Reset2(Tree sender)
	{
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(25, sender, string.Empty, 0f);
		Reset3(sender);
		rst2 = false;
	}
	/// <summary>
	/// Two-child sequence of node 4 and then node 14. Unlike the other sequences, a success of the
	/// first child ticks the second child at once within the same call.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult res3 = BehaveResult.Failure;
		switch (idx3)
		{
			case 0: res3 = Tick4(sender); break;
			case 1: res3 = Tick14(sender); break;
			default:
			Reset3(sender);
			return BehaveResult.Success;
		}
		switch (res3)
		{
			// After a success with a child left, idx3 is 1, so the first test holds and the node
			// recurses to tick node 14 immediately. For example, node 4 succeeding and node 14
			// succeeding in the same Tick leaves idx3 at 2, which resets the node and returns
			// Success in one call.
			case BehaveResult.Success: idx3++; if (idx3 >= 2) { Reset3(sender); return BehaveResult.Success; } else { if (idx3 - 1 == 0) { return Tick3(sender); } else if (idx3 - 1 == 1) { return Tick3(sender); } else { return BehaveResult.Running; } }
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	void Reset3(Tree sender)
	{
		if (!rst3) { return; }
		idx3 = 0;
		Reset4(sender);
		Reset14(sender);
		rst3 = false;
	}
	/// <summary>
	/// Decorator node for decorator 29 around node 5; its Success, Failure and Running results are
	/// handled as in Tick2.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult res4 = sender.TickAgent(29, init4, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 29;
		switch (res4)
		{
			  case BehaveResult.Success:
			  switch (Tick5(sender))
			  {
					case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
					default: init4 = false; return BehaveResult.Running;
			  }
			  break;

			  case BehaveResult.Failure: Reset4(sender); return BehaveResult.Success;
			  default: 
			  switch (Tick5(sender))
			  {
				 case BehaveResult.Success: Reset5(sender); break;
				 case BehaveResult.Failure: goto case BehaveResult.Success;
			  }
			  init4 = false; return BehaveResult.Running;
		}
	}
	void Reset4(Tree sender)
	{
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent(29, sender, string.Empty, 0f);
		Reset5(sender);
		rst4 = false;
	}
	/// <summary>
	/// Three-child sequence: node 6, action node 12, then node 19. For example, idx5 goes 0, 1, 2
	/// across three Ticks whose children succeed, and the third success makes it 3, which resets
	/// the node and returns Success.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult res5 = BehaveResult.Failure;
		switch (idx5)
		{
			case 0: res5 = Tick6(sender); break;
			case 1: res5 = Tick12(sender); break;
			case 2: res5 = Tick19(sender); break;
			default:
			Reset5(sender);
			return BehaveResult.Success;
		}
		switch (res5)
		{
			// The limit here is 3 because this sequence has three children; changing the child
			// list means changing both the case table and this bound.
			case BehaveResult.Success: idx5++; if (idx5 >= 3) { Reset5(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	void Reset5(Tree sender)
	{
		if (!rst5) { return; }
		idx5 = 0;
		Reset6(sender);
		Reset12(sender);
		Reset19(sender);
		rst5 = false;
	}
	/// <summary>
	/// Decorator node for decorator 24 around node 7, with the same result handling as Tick2.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult res6 = sender.TickAgent(24, init6, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 24;
		switch (res6)
		{
			  case BehaveResult.Success:
			  switch (Tick7(sender))
			  {
					case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
					default: init6 = false; return BehaveResult.Running;
			  }
			  break;

			  case BehaveResult.Failure: Reset6(sender); return BehaveResult.Success;
			  default: 
			  switch (Tick7(sender))
			  {
				 case BehaveResult.Success: Reset7(sender); break;
				 case BehaveResult.Failure: goto case BehaveResult.Success;
			  }
			  init6 = false; return BehaveResult.Running;
		}
	}
	void Reset6(Tree sender)
	{
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent(24, sender, string.Empty, 0f);
		Reset7(sender);
		rst6 = false;
	}
	/// <summary>
	/// Two-child sequence of node 8 and then node 10, one child per tick.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult res7 = BehaveResult.Failure;
		switch (idx7)
		{
			case 0: res7 = Tick8(sender); break;
			case 1: res7 = Tick10(sender); break;
			default:
			Reset7(sender);
			return BehaveResult.Success;
		}
		switch (res7)
		{
			case BehaveResult.Success: idx7++; if (idx7 >= 2) { Reset7(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
			case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	void Reset7(Tree sender)
	{
		if (!rst7) { return; }
		idx7 = 0;
		Reset8(sender);
		Reset10(sender);
		rst7 = false;
	}
	/// <summary>
	/// Decorator node for decorator 30 around nested tree 9, with the same result handling as
	/// Tick2.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Passes 3 as the float parameter, which the handler can read through
		// ActiveFloatParameter; Reset8 sends the same value to ResetAgent.
		BehaveResult res8 = sender.TickAgent(30, init8, sender, string.Empty, 3f);
		sender.LastTickedDecorator = 30;
		switch (res8)
		{
			  case BehaveResult.Success:
			  switch (Tick9(sender))
			  {
					case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
					default: init8 = false; return BehaveResult.Running;
			  }
			  break;

			  case BehaveResult.Failure: Reset8(sender); return BehaveResult.Success;
			  default: 
			  switch (Tick9(sender))
			  {
				 case BehaveResult.Success: Reset9(sender); break;
				 case BehaveResult.Failure: goto case BehaveResult.Success;
			  }
			  init8 = false; return BehaveResult.Running;
		}
	}
	void Reset8(Tree sender)
	{
		if (!rst8) { return; }
		init8 = true;
		sender.ResetAgent(30, sender, string.Empty, 3f);
		Reset9(sender);
		rst8 = false;
	}
	/// <summary>
	/// Nested tree node: ticks ref9 with the sender's active agent and data, resets it once it
	/// finishes, and otherwise reports Running.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		 rst9 = true;
		 SetActiveComponent(9);
		 // The sender is passed on unchanged, so leaves inside the nested tree also call back into
		 // the same sender's TickAgent.
		 BehaveResult res9 = ref9.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		 switch(res9)
		 {
			case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		 }
	}
	void Reset9(Tree sender)
	{
		if (!rst9) { return; }
		ref9.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData); 
		rst9 = false;
	}
	/// <summary>
	/// Decorator node for decorator 27 around nested tree 11, passing 3 as the float parameter like
	/// node 8; result handling matches Tick2.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult res10 = sender.TickAgent(27, init10, sender, string.Empty, 3f);
		sender.LastTickedDecorator = 27;
		switch (res10)
		{
			  case BehaveResult.Success:
			  switch (Tick11(sender))
			  {
					case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
					default: init10 = false; return BehaveResult.Running;
			  }
			  break;

			  case BehaveResult.Failure: Reset10(sender); return BehaveResult.Success;
			  default: 
			  switch (Tick11(sender))
			  {
				 case BehaveResult.Success: Reset11(sender); break;
				 case BehaveResult.Failure: goto case BehaveResult.Success;
			  }
			  init10 = false; return BehaveResult.Running;
		}
	}
	void Reset10(Tree sender)
	{
		if (!rst10) { return; }
		init10 = true;
		sender.ResetAgent(27, sender, string.Empty, 3f);
		Reset11(sender);
		rst10 = false;
	}
	BehaveResult Tick11(Tree sender)
	{
		 rst11 = true;
		 SetActiveComponent(11);
		 BehaveResult res11 = ref11.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		 switch(res11)
		 {
			case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		 }
	}
	void Reset11(Tree sender)
	{
		if (!rst11) { return; }
		ref11.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData); 
		rst11 = false;
	}
	/// <summary>
	/// Action node: ticks action 11 once per call and reports its result, resetting itself when the
	/// action finishes.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		// The string is exposed to the handler through ActiveStringParameter for this call;
		// Reset12 passes the same string to ResetAgent.
		BehaveResult res12 = sender.TickAgent(11, init12, sender, "ChangeNameColor", 0f);
		// init12 turns false only while the action is Running, so the init handler runs on the
		// first call and again only after a finished or reset action.
		sender.LastTickedAction = 11; init12 = (res12 != BehaveResult.Running);
		if (res12 == BehaveResult.Success) { Reset12(sender); return BehaveResult.Success; }
		if (res12 == BehaveResult.Failure) { Reset12(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset12(Tree sender)
	{
		if (!rst12) { return; }
		init12 = true;
		sender.ResetAgent(11, sender, "ChangeNameColor", 0f);
		rst12 = false;
	}
	/// <summary>
	/// Nested tree node for ref13, the child of decorator node 19; it behaves like Tick9.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		 rst13 = true;
		 SetActiveComponent(13);
		 BehaveResult res13 = ref13.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		 switch(res13)
		 {
			case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		 }
	}
	void Reset13(Tree sender)
	{
		if (!rst13) { return; }
		ref13.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData); 
		rst13 = false;
	}
	/// <summary>
	/// Decorator node for decorator 28 around nested tree 15, with the same result handling as
	/// Tick2.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult res14 = sender.TickAgent(28, init14, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 28;
		switch (res14)
		{
			  case BehaveResult.Success:
			  switch (Tick15(sender))
			  {
					case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
					default: init14 = false; return BehaveResult.Running;
			  }
			  break;

			  case BehaveResult.Failure: Reset14(sender); return BehaveResult.Success;
			  default: 
			  switch (Tick15(sender))
			  {
				 case BehaveResult.Success: Reset15(sender); break;
				 case BehaveResult.Failure: goto case BehaveResult.Success;
			  }
			  init14 = false; return BehaveResult.Running;
		}
	}
	void Reset14(Tree sender)
	{
		if (!rst14) { return; }
		init14 = true;
		sender.ResetAgent(28, sender, string.Empty, 0f);
		Reset15(sender);
		rst14 = false;
	}
	BehaveResult Tick15(Tree sender)
	{
		 rst15 = true;
		 SetActiveComponent(15);
		 BehaveResult res15 = ref15.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		 switch(res15)
		 {
			case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		 }
	}
	void Reset15(Tree sender)
	{
		if (!rst15) { return; }
		ref15.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData); 
		rst15 = false;
	}
	/// <summary>
	/// Nested tree node for ref16, the second child of node 1.
	/// </summary>
	BehaveResult Tick16(Tree sender)
	{
		 rst16 = true;
		 SetActiveComponent(16);
		 BehaveResult res16 = ref16.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		 switch(res16)
		 {
			case BehaveResult.Success: Reset16(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset16(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		 }
	}
	void Reset16(Tree sender)
	{
		if (!rst16) { return; }
		ref16.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData); 
		rst16 = false;
	}
	/// <summary>
	/// Nested tree node for ref17, the second child of the root sequence.
	/// </summary>
	BehaveResult Tick17(Tree sender)
	{
		 rst17 = true;
		 SetActiveComponent(17);
		 BehaveResult res17 = ref17.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		 switch(res17)
		 {
			case BehaveResult.Success: Reset17(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset17(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		 }
	}
	void Reset17(Tree sender)
	{
		if (!rst17) { return; }
		ref17.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData); 
		rst17 = false;
	}
	/// <summary>
	/// Decorator node for decorator 21 around node 1; it is the first child of the root, so if this
	/// decorator fails the root moves straight on to nested tree 17.
	/// </summary>
	BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		// LastTickedDecorator is written on the sender after the call, so it reflects the
		// decorator even when a handler has written a different value during the call.
		BehaveResult res18 = sender.TickAgent(21, init18, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 21;
		switch (res18)
		{
			  case BehaveResult.Success:
			  switch (Tick1(sender))
			  {
					case BehaveResult.Success: Reset18(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset18(sender); return BehaveResult.Failure;
					default: init18 = false; return BehaveResult.Running;
			  }
			  break;

			  case BehaveResult.Failure: Reset18(sender); return BehaveResult.Success;
			  default: 
			  switch (Tick1(sender))
			  {
				 case BehaveResult.Success: Reset1(sender); break;
				 case BehaveResult.Failure: goto case BehaveResult.Success;
			  }
			  init18 = false; return BehaveResult.Running;
		}
	}
	void Reset18(Tree sender)
	{
		if (!rst18) { return; }
		init18 = true;
		sender.ResetAgent(21, sender, string.Empty, 0f);
		Reset1(sender);
		rst18 = false;
	}
	/// <summary>
	/// Decorator node for decorator 22 around nested tree 13, the last child of node 5, with the
	/// same result handling as Tick2.
	/// </summary>
	BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		BehaveResult res19 = sender.TickAgent(22, init19, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 22;
		switch (res19)
		{
			  case BehaveResult.Success:
			  switch (Tick13(sender))
			  {
					case BehaveResult.Success: Reset19(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset19(sender); return BehaveResult.Failure;
					default: init19 = false; return BehaveResult.Running;
			  }
			  break;

			  case BehaveResult.Failure: Reset19(sender); return BehaveResult.Success;
			  default: 
			  switch (Tick13(sender))
			  {
				 case BehaveResult.Success: Reset13(sender); break;
				 case BehaveResult.Failure: goto case BehaveResult.Success;
			  }
			  init19 = false; return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Like the other decorator resets: init19 goes back to true, decorator 22 is reset through the
	/// sender, then nested tree 13 is reset, all only if this node was ticked since its last reset.
	/// </summary>
	void Reset19(Tree sender)
	{
		if (!rst19) { return; }
		init19 = true;
		sender.ResetAgent(22, sender, string.Empty, 0f);
		Reset13(sender);
		rst19 = false;
	}
}

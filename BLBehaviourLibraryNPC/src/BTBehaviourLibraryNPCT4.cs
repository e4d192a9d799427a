/*
 * Runs one fixed behaviour tree for an agent: a root sequence of guarded sequences whose leaves
 * are library actions, decorators and six nested trees. Tick sets the active agent and data, walks
 * the node methods starting at Tick0, and clears that state again. Between calls, each node method
 * keeps its progress in its own idx, init and rst fields, and the matching Reset method puts that
 * progress back. Actions and decorators are not run here. They go through the sender's TickAgent
 * and ResetAgent, which call delegates registered with SetInitForward, SetTickForward and
 * SetResetForward, or otherwise fall back to the agent's own Tick and Reset. A Reset asked for
 * while a tick is in progress waits until that tick returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Node layout by component id: root sequence 0 holds node 1 and subtree 15. Node 1 (WhileAlive)
/// guards sequence 2, which holds node 3 and subtree 14. Node 3 (WhileNotCreative) guards sequence
/// 4, which holds nodes 5 and 12. Node 5 (WhileTargetIsPlayer) guards sequence 6, which holds nodes
/// 7, 9 and 10. Node 7 (WhileNotAngry) guards sequence 18, which holds decorator 16 over subtree 8
/// and decorator 17 over subtree 19. Node 9 is the SendMessage action, node 10 (WhileAngry) guards
/// subtree 11, and node 12 (WhileTargetIsMob) guards subtree 13.
/// </summary>
public class BTBehaviourLibraryNPCT4 : Tree
{
	//BEGIN BLACKBOARD INIT
	private bool init1 = true;
	/// <summary>
	/// Each initN field is true until the decorator or action of node N has been ticked in its
	/// current run. It is passed as the init argument of TickAgent, so a registered init forward is
	/// called only on the first tick of a run.
	/// </summary>
	private bool init3 = true;
	private bool init5 = true;
	private bool init7 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init12 = true;
	private bool init16 = true;
	private bool init17 = true;
	//BEGIN BLACKBOARD REFERENCES/SINGLETONS
	private BTBehaviourLibraryNPCT16 ref8 = new BTBehaviourLibraryNPCT16();
	/// <summary>
	/// Each subtree node owns its own nested-tree instance, so the two BTBehaviourLibraryNPCT0
	/// fields (nodes 11 and 13) and the two BTBehaviourLibraryNPCT16 fields (nodes 8 and 14) keep
	/// separate progress. They are built with the parameterless constructor and receive the agent
	/// and data only through each Tick call.
	/// </summary>
	private BTBehaviourLibraryNPCT0 ref11 = new BTBehaviourLibraryNPCT0();
	private BTBehaviourLibraryNPCT0 ref13 = new BTBehaviourLibraryNPCT0();
	private BTBehaviourLibraryNPCT16 ref14 = new BTBehaviourLibraryNPCT16();
	private BTBehaviourLibraryNPCT7 ref15 = new BTBehaviourLibraryNPCT7();
	private BTBehaviourLibraryNPCT9 ref19 = new BTBehaviourLibraryNPCT9();
	//BEGIN INDICES
	private int idx0 = 0;
	/// <summary>
	/// Each idx field is the index of the child that a sequence node (0, 2, 4, 6 or 18) runs next.
	/// It stays put while that child is Running and goes back to 0 when the node's Reset method
	/// runs.
	/// </summary>
	private int idx2 = 0;
	private int idx4 = 0;
	private int idx6 = 0;
	private int idx18 = 0;
	//BEGIN RESET FLAGS
	private bool rst0;
	/// <summary>
	/// Each rstN field is set when node N is ticked and cleared at the end of ResetN, which returns
	/// at once while the flag is false. A reset therefore reaches only nodes that ran since their
	/// last reset, and ResetAgent is never sent for a handler that was not started.
	/// </summary>
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;
	private bool rst15;
	private bool rst16;
	private bool rst17;
	private bool rst18;
	private bool rst19;
	//END BLACKBOARD INIT

	internal BTBehaviourLibraryNPCT4(IAgent agent, bool reflectAgent)
		: base()
	{
		// Core.Init runs first and base.Init then takes the agent. With reflectAgent true, the
		// agent object is also handed to ReflectForwards to look up handler delegates.
		Core.Init();
		base.Init(agent); 
		if (reflectAgent) { ReflectForwards(agent); }

	}

	/// <summary>
	/// Equivalent to the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryNPCT4(IAgent agent) : this(agent,true) { }


	internal BTBehaviourLibraryNPCT4()
	{
		// Skips base.Init, so this instance is not given an agent at construction. The subtree
		// fields are created this way and work only with the agent and data passed to Tick.
		Core.Init();
	}

	public override Type LibraryActions
	{
		// TickAgent dispatches action ids using the values of this enum.
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}

	public override bool TickActive
	{
		// True only between the start and end of Tick, and it is what makes Reset defer itself.
		get { return tickActive; }
	}

	public override int ActiveContext
	{
		get { return (int)activeContext; }
		// The setter casts any int without checking it. Only 0 to 2 have names in ContextType, and
		// Reset puts the value back to Unknown.
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}

	public override float Frequency
	{
		// A fixed value with no backing field, so every instance reports the same number.
		get { return 3f; }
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
		get { return (int)lastTickedAction; }
		// Setting this also overwrites lastTicked, so LastTicked holds whichever action or
		// decorator id was set most recently. Node methods set it on the sender right after each
		// TickAgent call.
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		// Shares lastTicked with LastTickedAction. Decorator ids (19 to 30) and action ids (1 to
		// 17) do not overlap, so the stored number alone shows which kind ran last.
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	public override string Name
	{
		// Fixed tree name, which is also returned by ToString.
		get { return "NPC/AngelGoblinBehaviour"; }
	}

	public override string ToString()
	{
		return Name;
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
		get { return 2403; }
	}

	public override bool DebugAvailable
	{
		// Reports that this tree carries no debug data and no asset bytes (AssetData is null).
		get { return false; }
	}

	public override byte[] AssetData
	{
		get { return null; }
	}

	public override bool Plugged
	{
		// Always reports true; the setter discards the value it is given.
		get { return true; }
		set { }
	}

	//VARIABLES BEGIN
	private int activeComponent = -1;
	/// <summary>
	/// activeID and the two parameter fields hold the arguments of the TickAgent or ResetAgent call
	/// in progress. Handlers read them through ActiveID, ActiveStringParameter and
	/// ActiveFloatParameter during that call, and TickAgent sets them back to -1, empty and 0 when
	/// it finishes.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private IAgent activeAgent;
	/// <summary>
	/// activeAgent and activeData are non-null only while Tick or Reset runs. Subtree nodes read
	/// them from the sender to pass on to the nested trees.
	/// </summary>
	private object activeData;
	private Tree activeReferenceTree;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	/// <summary>
	/// resetRequest is set by a Reset call that arrives while tickActive is true. Tick checks it
	/// after the walk and performs the reset then.
	/// </summary>
	private bool resetRequest;
	private bool init;
	//VARIABLES END

	//FORWARDS BEGIN
	private TickForward AIFStop;
	/// <summary>
	/// Each library id has three delegate fields. AIF and DIF fields run on the first tick of a
	/// run, ATF and DTF fields take the place of the agent's Tick, and ARF and DRF fields take the
	/// place of the agent's Reset. A-prefixed fields serve actions and D-prefixed fields serve
	/// decorators. All of them stay null until a Set*Forward call fills them.
	/// </summary>
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	private TickForward AIFThrowSword;
	private TickForward ATFThrowSword;
	private ResetForward ARFThrowSword;
	private TickForward AIFTeleportToTarget;
	private TickForward ATFTeleportToTarget;
	private ResetForward ARFTeleportToTarget;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFSendMessage;
	private TickForward ATFSendMessage;
	private ResetForward ARFSendMessage;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileNotCreative;
	private TickForward DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;
	private TickForward DIFWhileTargetIsPlayer;
	private TickForward DTFWhileTargetIsPlayer;
	private ResetForward DRFWhileTargetIsPlayer;
	private TickForward DIFWhileNotAngry;
	private TickForward DTFWhileNotAngry;
	private ResetForward DRFWhileNotAngry;
	private TickForward DIFWhileAngry;
	private TickForward DTFWhileAngry;
	private ResetForward DRFWhileAngry;
	private TickForward DIFWhileTargetIsMob;
	private TickForward DTFWhileTargetIsMob;
	private ResetForward DRFWhileTargetIsMob;
	//FORWARDS END

	private void SetActiveComponent(int id)
	{
		// Records which node is running. For the six subtree nodes it also exposes the nested tree
		// through ActiveReferenceTree; for every other node it sets that to null. The value is not
		// restored when a child returns, so after a walk it holds the last node entered. For
		// example, Tick13 sets component 13, and ActiveReferenceTree is ref13 until another node
		// method runs.
		activeComponent = id;
		switch (id)
		{
			case 8: activeReferenceTree = ref8; break;
			case 11: activeReferenceTree = ref11; break;
			case 13: activeReferenceTree = ref13; break;
			case 14: activeReferenceTree = ref14; break;
			case 15: activeReferenceTree = ref15; break;
			case 19: activeReferenceTree = ref19; break;
			default: activeReferenceTree = null; break;
		}
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Any Reset that arrives while tickActive is true only sets resetRequest, so nodes are not
		// reset in the middle of the walk.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// The sender, not this instance, is passed down the walk. Node methods call TickAgent, the
		// LastTicked setters and ActiveAgent on it, so the handlers and subtrees see the sender's
		// state.
		BehaveResult tickResult = Tick0(sender);
		// Cleared after the walk, so ActiveAgent and ActiveData read null outside a tick.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A reset deferred during the walk runs here, once tickActive is false. The result
		// computed before that reset is still returned.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return tickResult;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Called during a tick, Reset only records the request; Tick carries it out once the walk
		// returns.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 does nothing unless the root ran since its last reset; otherwise it resets each
		// node that ran, down the tree.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// The last-ticked ids and the context go back to Unknown; the numeric lastTicked field is
		// left as it was.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Every listed id overwrites this starting value, and the default case sets Failure.
		BehaveResult tickResult = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;        
		activeFloatParameter = floatParameter;        

		// Each case follows one pattern. On the first tick of a run (init true), a registered init
		// forward that returns Failure ends the call with Failure. Otherwise the tick forward
		// decides the result in the same call, and without a tick forward the agent's own Tick
		// runs. Example: for id 11 with init true, AIFSendMessage returning Success and
		// ATFSendMessage returning Running, the call returns Running.
		switch (id)
		{
			case 13:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFStop != null) { tickResult = ATFStop(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 12:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFStartAnimation != null) { tickResult = ATFStartAnimation(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 16:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFWait != null) { tickResult = ATFWait(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 17:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFWalkRandomDir != null) { tickResult = ATFWalkRandomDir(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 6:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFDieEffect != null) { tickResult = ATFDieEffect(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 9:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFNotifyDeath != null) { tickResult = ATFNotifyDeath(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 1:
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFAdjustExperience != null) { tickResult = ATFAdjustExperience(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 5:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFDestroy != null) { tickResult = ATFDestroy(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 8:
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFLookAtTarget != null) { tickResult = ATFLookAtTarget(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 4:
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFAttackWizard != null) { tickResult = ATFAttackWizard(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 15:
				if (init && AIFThrowSword != null && AIFThrowSword(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFThrowSword != null) { tickResult = ATFThrowSword(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 14:
				if (init && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFTeleportToTarget != null) { tickResult = ATFTeleportToTarget(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 3:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFAttack != null) { tickResult = ATFAttack(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 10:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFSeekTarget != null) { tickResult = ATFSeekTarget(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 11:
				if (init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (ATFSendMessage != null) { tickResult = ATFSendMessage(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			// Cases from 19 on are decorator ids; they use the D-prefixed delegates with the same
			// init-then-tick pattern.
			case 19:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFDuration != null) { tickResult = DTFDuration(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 26:
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFWhileNotHealth != null) { tickResult = DTFWhileNotHealth(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 23:
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFWhileHealth != null) { tickResult = DTFWhileHealth(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 30:
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFWhileTargetNotInRange != null) { tickResult = DTFWhileTargetNotInRange(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 27:
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFWhileTargetInRange != null) { tickResult = DTFWhileTargetInRange(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 20:
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFIfRandom != null) { tickResult = DTFIfRandom(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 21:
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFWhileAlive != null) { tickResult = DTFWhileAlive(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 25:
				if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFWhileNotCreative != null) { tickResult = DTFWhileNotCreative(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 29:
				if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFWhileTargetIsPlayer != null) { tickResult = DTFWhileTargetIsPlayer(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 24:
				if (init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFWhileNotAngry != null) { tickResult = DTFWhileNotAngry(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 22:
				if (init && DIFWhileAngry != null && DIFWhileAngry(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFWhileAngry != null) { tickResult = DTFWhileAngry(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			case 28:
				if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure) { tickResult = BehaveResult.Failure; }
			    else if (DTFWhileTargetIsMob != null) { tickResult = DTFWhileTargetIsMob(sender); }
			    else { tickResult = sender.ActiveAgent.Tick(sender); }
				break;

			// An id with no case logs an error and returns Failure, which the calling node handles
			// like any other failed result.
			default: Resources.LogError("Tree evaluation error: Invalid ID: "+id);
				tickResult = BehaveResult.Failure; 
				break;
		}
	    // The call's parameters are cleared after dispatch, so handlers that read them outside a
	    // TickAgent call get -1, empty and 0.
	    activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
        return tickResult;
	}

	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// Sets the same call parameters as TickAgent, so a reset forward can read ActiveID and the
		// parameters while it runs.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// A registered reset forward fully takes the place of the agent's Reset and returns early,
		// after setting activeID back to -1. Ids without a reset forward, and ids with no case at
		// all, fall through to the agent's Reset without any error being logged.
		switch (id)
		{
			case 13:
				if(ARFStop!= null) { ARFStop(sender); activeID = -1; return; }
				break;
			case 12:
				if(ARFStartAnimation!= null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 16:
				if(ARFWait!= null) { ARFWait(sender); activeID = -1; return; }
				break;
			case 17:
				if(ARFWalkRandomDir!= null) { ARFWalkRandomDir(sender); activeID = -1; return; }
				break;
			case 6:
				if(ARFDieEffect!= null) { ARFDieEffect(sender); activeID = -1; return; }
				break;
			case 9:
				if(ARFNotifyDeath!= null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;
			case 1:
				if(ARFAdjustExperience!= null) { ARFAdjustExperience(sender); activeID = -1; return; }
				break;
			case 5:
				if(ARFDestroy!= null) { ARFDestroy(sender); activeID = -1; return; }
				break;
			case 8:
				if(ARFLookAtTarget!= null) { ARFLookAtTarget(sender); activeID = -1; return; }
				break;
			case 4:
				if(ARFAttackWizard!= null) { ARFAttackWizard(sender); activeID = -1; return; }
				break;
			case 15:
				if(ARFThrowSword!= null) { ARFThrowSword(sender); activeID = -1; return; }
				break;
			case 14:
				if(ARFTeleportToTarget!= null) { ARFTeleportToTarget(sender); activeID = -1; return; }
				break;
			case 3:
				if(ARFAttack!= null) { ARFAttack(sender); activeID = -1; return; }
				break;
			case 10:
				if(ARFSeekTarget!= null) { ARFSeekTarget(sender); activeID = -1; return; }
				break;
			case 11:
				if(ARFSendMessage!= null) { ARFSendMessage(sender); activeID = -1; return; }
				break;
			case 19:
				if(DRFDuration!= null) { DRFDuration(sender); activeID = -1; return; }
				break;
			case 26:
				if(DRFWhileNotHealth!= null) { DRFWhileNotHealth(sender); activeID = -1; return; }
				break;
			case 23:
				if(DRFWhileHealth!= null) { DRFWhileHealth(sender); activeID = -1; return; }
				break;
			case 30:
				if(DRFWhileTargetNotInRange!= null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
				break;
			case 27:
				if(DRFWhileTargetInRange!= null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
				break;
			case 20:
				if(DRFIfRandom!= null) { DRFIfRandom(sender); activeID = -1; return; }
				break;
			case 21:
				if(DRFWhileAlive!= null) { DRFWhileAlive(sender); activeID = -1; return; }
				break;
			case 25:
				if(DRFWhileNotCreative!= null) { DRFWhileNotCreative(sender); activeID = -1; return; }
				break;
			case 29:
				if(DRFWhileTargetIsPlayer!= null) { DRFWhileTargetIsPlayer(sender); activeID = -1; return; }
				break;
			case 24:
				if(DRFWhileNotAngry!= null) { DRFWhileNotAngry(sender); activeID = -1; return; }
				break;
			case 22:
				if(DRFWhileAngry!= null) { DRFWhileAngry(sender); activeID = -1; return; }
				break;
			case 28:
				if(DRFWhileTargetIsMob!= null) { DRFWhileTargetIsMob(sender); activeID = -1; return; }
				break;
		}
		// This is the fallback for every id whose reset forward is null, including unknown ids.
		sender.ActiveAgent.Reset(sender);
	    activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	public override bool SetInitForward(int id, TickForward init)
	{
		// Stores the delegate in the init slot for the id and returns true; an unknown id returns
		// false and changes nothing. Passing null clears the slot, after which TickAgent skips the
		// init step for that id.
		switch (id)
		{
			case 13:
				AIFStop = init;
				return true;
			case 12:
				AIFStartAnimation = init;
				return true;
			case 16:
				AIFWait = init;
				return true;
			case 17:
				AIFWalkRandomDir = init;
				return true;
			case 6:
				AIFDieEffect = init;
				return true;
			case 9:
				AIFNotifyDeath = init;
				return true;
			case 1:
				AIFAdjustExperience = init;
				return true;
			case 5:
				AIFDestroy = init;
				return true;
			case 8:
				AIFLookAtTarget = init;
				return true;
			case 4:
				AIFAttackWizard = init;
				return true;
			case 15:
				AIFThrowSword = init;
				return true;
			case 14:
				AIFTeleportToTarget = init;
				return true;
			case 3:
				AIFAttack = init;
				return true;
			case 10:
				AIFSeekTarget = init;
				return true;
			case 11:
				AIFSendMessage = init;
				return true;
			case 19:
				DIFDuration = init;
				return true;
			case 26:
				DIFWhileNotHealth = init;
				return true;
			case 23:
				DIFWhileHealth = init;
				return true;
			case 30:
				DIFWhileTargetNotInRange = init;
				return true;
			case 27:
				DIFWhileTargetInRange = init;
				return true;
			case 20:
				DIFIfRandom = init;
				return true;
			case 21:
				DIFWhileAlive = init;
				return true;
			case 25:
				DIFWhileNotCreative = init;
				return true;
			case 29:
				DIFWhileTargetIsPlayer = init;
				return true;
			case 24:
				DIFWhileNotAngry = init;
				return true;
			case 22:
				DIFWhileAngry = init;
				return true;
			case 28:
				DIFWhileTargetIsMob = init;
				return true;
		}
		return false;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		// Same id mapping as SetInitForward. A null delegate makes TickAgent fall back to the
		// agent's own Tick for that id.
		switch (id)
		{
			case 13:
				ATFStop = tick;
				return true;
			case 12:
				ATFStartAnimation = tick;
				return true;
			case 16:
				ATFWait = tick;
				return true;
			case 17:
				ATFWalkRandomDir = tick;
				return true;
			case 6:
				ATFDieEffect = tick;
				return true;
			case 9:
				ATFNotifyDeath = tick;
				return true;
			case 1:
				ATFAdjustExperience = tick;
				return true;
			case 5:
				ATFDestroy = tick;
				return true;
			case 8:
				ATFLookAtTarget = tick;
				return true;
			case 4:
				ATFAttackWizard = tick;
				return true;
			case 15:
				ATFThrowSword = tick;
				return true;
			case 14:
				ATFTeleportToTarget = tick;
				return true;
			case 3:
				ATFAttack = tick;
				return true;
			case 10:
				ATFSeekTarget = tick;
				return true;
			case 11:
				ATFSendMessage = tick;
				return true;
			case 19:
				DTFDuration = tick;
				return true;
			case 26:
				DTFWhileNotHealth = tick;
				return true;
			case 23:
				DTFWhileHealth = tick;
				return true;
			case 30:
				DTFWhileTargetNotInRange = tick;
				return true;
			case 27:
				DTFWhileTargetInRange = tick;
				return true;
			case 20:
				DTFIfRandom = tick;
				return true;
			case 21:
				DTFWhileAlive = tick;
				return true;
			case 25:
				DTFWhileNotCreative = tick;
				return true;
			case 29:
				DTFWhileTargetIsPlayer = tick;
				return true;
			case 24:
				DTFWhileNotAngry = tick;
				return true;
			case 22:
				DTFWhileAngry = tick;
				return true;
			case 28:
				DTFWhileTargetIsMob = tick;
				return true;
		}
		return false;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		// Same id mapping again. A null delegate makes ResetAgent fall back to the agent's own
		// Reset for that id.
		switch (id)
		{
			case 13:
				ARFStop = reset;
				return true;
			case 12:
				ARFStartAnimation = reset;
				return true;
			case 16:
				ARFWait = reset;
				return true;
			case 17:
				ARFWalkRandomDir = reset;
				return true;
			case 6:
				ARFDieEffect = reset;
				return true;
			case 9:
				ARFNotifyDeath = reset;
				return true;
			case 1:
				ARFAdjustExperience = reset;
				return true;
			case 5:
				ARFDestroy = reset;
				return true;
			case 8:
				ARFLookAtTarget = reset;
				return true;
			case 4:
				ARFAttackWizard = reset;
				return true;
			case 15:
				ARFThrowSword = reset;
				return true;
			case 14:
				ARFTeleportToTarget = reset;
				return true;
			case 3:
				ARFAttack = reset;
				return true;
			case 10:
				ARFSeekTarget = reset;
				return true;
			case 11:
				ARFSendMessage = reset;
				return true;
			case 19:
				DRFDuration = reset;
				return true;
			case 26:
				DRFWhileNotHealth = reset;
				return true;
			case 23:
				DRFWhileHealth = reset;
				return true;
			case 30:
				DRFWhileTargetNotInRange = reset;
				return true;
			case 27:
				DRFWhileTargetInRange = reset;
				return true;
			case 20:
				DRFIfRandom = reset;
				return true;
			case 21:
				DRFWhileAlive = reset;
				return true;
			case 25:
				DRFWhileNotCreative = reset;
				return true;
			case 29:
				DRFWhileTargetIsPlayer = reset;
				return true;
			case 24:
				DRFWhileNotAngry = reset;
				return true;
			case 22:
				DRFWhileAngry = reset;
				return true;
			case 28:
				DRFWhileTargetIsMob = reset;
				return true;
		}
		return false;
	}

	public override void ReflectForwards(object target)
	{
		// A null target is ignored. Each of the 27 library ids (15 actions and 12 decorators) is
		// paired with the enum member name of the same value and handed to the base-class
		// overload. The number and name in each pair must match the enums, or the id lookups in
		// the Set*Forward switches would pair up the wrong node.
		if(target!=null)
		{
			ReflectForwards(target, 13, "StopAction");
			ReflectForwards(target, 12, "StartAnimationAction");
			ReflectForwards(target, 16, "WaitAction");
			ReflectForwards(target, 17, "WalkRandomDirAction");
			ReflectForwards(target, 6, "DieEffectAction");
			ReflectForwards(target, 9, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 5, "DestroyAction");
			ReflectForwards(target, 8, "LookAtTargetAction");
			ReflectForwards(target, 4, "AttackWizardAction");
			ReflectForwards(target, 15, "ThrowSwordAction");
			ReflectForwards(target, 14, "TeleportToTargetAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 10, "SeekTargetAction");
			ReflectForwards(target, 11, "SendMessageAction");
			ReflectForwards(target, 19, "DurationDecorator");
			ReflectForwards(target, 26, "WhileNotHealthDecorator");
			ReflectForwards(target, 23, "WhileHealthDecorator");
			ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 20, "IfRandomDecorator");
			ReflectForwards(target, 21, "WhileAliveDecorator");
			ReflectForwards(target, 25, "WhileNotCreativeDecorator");
			ReflectForwards(target, 29, "WhileTargetIsPlayerDecorator");
			ReflectForwards(target, 24, "WhileNotAngryDecorator");
			ReflectForwards(target, 22, "WhileAngryDecorator");
			ReflectForwards(target, 28, "WhileTargetIsMobDecorator");
		}
	}
	
	public override void ResetForwards(object target)
	{
		// Hands each of the 81 forward fields (27 ids times three), by reference, to
		// Resources.ClearDelegate together with the target. A new forward field has to be added to
		// this list as well.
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
		Resources.ClearDelegate(ref AIFLookAtTarget, target);
		Resources.ClearDelegate(ref ATFLookAtTarget, target);
		Resources.ClearDelegate(ref ARFLookAtTarget, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		Resources.ClearDelegate(ref AIFThrowSword, target);
		Resources.ClearDelegate(ref ATFThrowSword, target);
		Resources.ClearDelegate(ref ARFThrowSword, target);
		Resources.ClearDelegate(ref AIFTeleportToTarget, target);
		Resources.ClearDelegate(ref ATFTeleportToTarget, target);
		Resources.ClearDelegate(ref ARFTeleportToTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFSendMessage, target);
		Resources.ClearDelegate(ref ATFSendMessage, target);
		Resources.ClearDelegate(ref ARFSendMessage, target);

		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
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
	
	//METHODS BEGIN
	//ROOT SEQUENCE
	private Behave.Runtime.BehaveResult Tick0(Tree sender)
	{
		// Root sequence over node 1 (the WhileAlive branch) and node 15 (a subtree). It advances
		// at most one child per tick. After node 1 succeeds, idx0 becomes 1 and Running is
		// returned, and node 15 runs on the next tick. Once both children have succeeded, the root
		// resets itself and reports Success.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
			case 0 : result = Tick1(sender); break;
			case 1 : result = Tick15(sender); break;
			// An idx0 of 2 or more counts as every child done.
			default: Reset0(sender); return BehaveResult.Success;
		}
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				idx0++;
				if(idx0>=2) 
				{
					Reset0(sender); 
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// A failing child resets the whole sequence, so the next tick starts again from child
			// 0.
			case BehaveResult.Failure:
				Reset0(sender); 
				return BehaveResult.Failure;
			// Running leaves idx0 unchanged, so the same child resumes on the next tick.
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset0(Tree sender)
	{
		// The guard makes repeated resets cheap: a node that did not run since its last reset
		// touches neither its handler nor its children.
		if(!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset15(sender);
		rst0  =false;
	}

	//DECORATOR: WhileAlive
	private Behave.Runtime.BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		// Library id 21 (WhileAliveDecorator) differs from node id 1. TickAgent and ResetAgent
		// take library ids, while SetActiveComponent and the init and rst fields use node ids.
		result = sender.TickAgent(21,init1,sender,string.Empty,0);
		sender.LastTickedDecorator = 21;
		//CHECK RESULTS
		switch(result)
		{
			// When the handler succeeds the child is ticked. A finished child result ends the
			// decorator's run: the decorator and child are reset and that result is passed up. A
			// Running child keeps the run open, with init1 false.
			case BehaveResult.Success:
				result = Tick2(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
					default: init1 = false; return BehaveResult.Running;
				}
			// A failing decorator resets itself and its child and reports Success, not Failure.
			// Example: the WhileAlive handler fails on a first tick, so Tick1 returns Success,
			// idx0 becomes 1, and subtree 15 runs on the next tick.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			// A Running handler still ticks the child. If the child finishes, only the child is
			// reset, so it starts over on the next tick while the decorator's run continues and
			// Running is returned.
			default:
				result = Tick2(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset2(sender); break;
					case BehaveResult.Failure: Reset2(sender); break;
				}
				// With init1 false, the next TickAgent for id 21 skips the init forward.
				init1 = false;
				return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset1(Tree sender)
	{
		if(!rst1) { return; }
		// init1 goes back to true so the next run calls the init forward again. ResetAgent for id
		// 21 runs before the child is reset.
		init1 = true;
		sender.ResetAgent(21,sender,string.Empty,0);
		Reset2(sender);
		rst1  =false;
	}

	//SEQUENCE
	private Behave.Runtime.BehaveResult Tick2(Tree sender)
	{
		// Sequence over node 3 (the WhileNotCreative branch) and node 14 (a subtree). Like the
		// root, it moves on to the next child only on the following tick.
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result;
		switch(idx2)
		{
			case 0 : result = Tick3(sender); break;
			case 1 : result = Tick14(sender); break;
			default: Reset2(sender); return BehaveResult.Success;
		}
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				idx2++;
				if(idx2>=2) 
				{
					Reset2(sender); 
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset2(sender); 
				return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset2(Tree sender)
	{
		if(!rst2) { return; }
		idx2 = 0;
		Reset3(sender);
		Reset14(sender);
		rst2  =false;
	}

	//DECORATOR: WhileNotCreative
	private Behave.Runtime.BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result;
		// Guards sequence 4 with library id 25 (WhileNotCreativeDecorator), following the same
		// decorator pattern as Tick1.
		result = sender.TickAgent(25,init3,sender,string.Empty,0);
		sender.LastTickedDecorator = 25;
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				result = Tick4(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
					default: init3 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
			default:
				result = Tick4(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset4(sender); break;
					case BehaveResult.Failure: Reset4(sender); break;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset3(Tree sender)
	{
		if(!rst3) { return; }
		init3 = true;
		sender.ResetAgent(25,sender,string.Empty,0);
		Reset4(sender);
		rst3  =false;
	}

	//SEQUENCE
	private Behave.Runtime.BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		// Sequence over node 5 (the WhileTargetIsPlayer branch) and node 12 (the WhileTargetIsMob
		// branch).
		switch(idx4)
		{
			case 0 : result = Tick5(sender); break;
			case 1 : result = Tick12(sender); break;
			default: Reset4(sender); return BehaveResult.Success;
		}
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				idx4++;
				if(idx4>=2) 
				{
					Reset4(sender); 
					return BehaveResult.Success;
				}
				// Unlike the other sequences, this one re-enters itself as soon as child 0
				// succeeds, so node 12 is ticked in the same Tick call rather than the next.
				// Example: Tick5 succeeds, idx4 becomes 1, the recursive call ticks Tick12, and
				// that result is returned directly.
				if(idx4-1==0)
				{ 
					return Tick4(sender);
				}
				if(idx4-1==1)
				{ 
					return Tick4(sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender); 
				return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset4(Tree sender)
	{
		if(!rst4) { return; }
		idx4 = 0;
		Reset5(sender);
		Reset12(sender);
		rst4  =false;
	}

	//DECORATOR: WhileTargetIsPlayer
	private Behave.Runtime.BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		// Guards sequence 6 with library id 29. If this handler fails, Tick5 reports Success and
		// Tick4 goes straight on to node 12 in the same call.
		result = sender.TickAgent(29,init5,sender,string.Empty,0);
		sender.LastTickedDecorator = 29;
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				result = Tick6(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
					default: init5 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Success;
			default:
				result = Tick6(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset6(sender); break;
					case BehaveResult.Failure: Reset6(sender); break;
				}
				init5 = false;
				return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset5(Tree sender)
	{
		if(!rst5) { return; }
		init5 = true;
		sender.ResetAgent(29,sender,string.Empty,0);
		Reset6(sender);
		rst5  =false;
	}

	//SEQUENCE
	private Behave.Runtime.BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result;
		// Three-child sequence, one child per tick. Example: Tick7 succeeds, so idx6 becomes 1 and
		// Running is returned. On the next tick SendMessage succeeds, so idx6 becomes 2. On the
		// tick after that Tick10 succeeds, idx6 reaches 3, and the sequence resets and reports
		// Success.
		switch(idx6)
		{
			case 0 : result = Tick7(sender); break;
			case 1 : result = Tick9(sender); break;
			case 2 : result = Tick10(sender); break;
			default: Reset6(sender); return BehaveResult.Success;
		}
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				idx6++;
				if(idx6>=3) 
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset6(Tree sender)
	{
		if(!rst6) { return; }
		// Resets all three children in order; each one returns at once unless it ran since its
		// last reset.
		idx6 = 0;
		Reset7(sender);
		Reset9(sender);
		Reset10(sender);
		rst6  =false;
	}

	//DECORATOR: WhileNotAngry
	private Behave.Runtime.BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result;
		// Guards sequence 18 with library id 24 (WhileNotAngryDecorator).
		result = sender.TickAgent(24,init7,sender,string.Empty,0);
		sender.LastTickedDecorator = 24;
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				result = Tick18(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
					default: init7 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Success;
			default:
				result = Tick18(sender);
				switch(result)
				{
					// When the handler is Running and sequence 18 finishes, only sequence 18 is
					// reset. It restarts at node 16 on the next tick while this decorator's run
					// goes on.
					case BehaveResult.Success: Reset18(sender); break;
					case BehaveResult.Failure: Reset18(sender); break;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset7(Tree sender)
	{
		if(!rst7) { return; }
		init7 = true;
		sender.ResetAgent(24,sender,string.Empty,0);
		Reset18(sender);
		rst7  =false;
	}

	//SUBTREE
	private Behave.Runtime.BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result;
		// Ticks the nested tree with the sender's current agent and data, so it must be reached
		// from inside the sender's Tick while those are set. A Success or Failure result resets
		// the nested tree before it is passed up.
		result = ref8.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset8(Tree sender)
	{
		if(!rst8) { return; }
		// Calls the nested tree's Reset only if node 8 was ticked since its last reset.
		ref8.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst8  =false;
	}

	//ACTION: SendMessage
	private Behave.Runtime.BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result;
		// The only action leaf in this tree: library id 11 (SendMessageAction) with the fixed
		// string parameter "ChangeNameColor". The handler reads that string through the sender's
		// ActiveStringParameter during the call.
		result = sender.TickAgent(11,init9,sender,"ChangeNameColor",0);
		sender.LastTickedAction = 11;
		// init9 stays false only while the action is Running, so the next tick continues the same
		// run; any finished result sets it back to true for a fresh start.
		init9 = result == BehaveResult.Running ? false : true;
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset9(Tree sender)
	{
		if(!rst9) { return; }
		init9 = true;
		// Passes the same string parameter as the tick, so a reset forward sees the same
		// ActiveStringParameter.
		sender.ResetAgent(11,sender,"ChangeNameColor",0);
		rst9  =false;
	}

	//DECORATOR: WhileAngry
	private Behave.Runtime.BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result;
		// Guards subtree 11 with library id 22 (WhileAngryDecorator). When the handler fails, node
		// 10 reports Success, which completes sequence 6.
		result = sender.TickAgent(22,init10,sender,string.Empty,0);
		sender.LastTickedDecorator = 22;
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				result = Tick11(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
					default: init10 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Success;
			default:
				result = Tick11(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset11(sender); break;
					case BehaveResult.Failure: Reset11(sender); break;
				}
				init10 = false;
				return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset10(Tree sender)
	{
		if(!rst10) { return; }
		init10 = true;
		// ResetAgent for id 22 runs before subtree 11 is reset.
		sender.ResetAgent(22,sender,string.Empty,0);
		Reset11(sender);
		rst10  =false;
	}

	//SUBTREE
	private Behave.Runtime.BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result;
		result = ref11.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset11(Tree sender)
	{
		if(!rst11) { return; }
		ref11.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst11  =false;
	}

	//DECORATOR: WhileTargetIsMob
	private Behave.Runtime.BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result;
		// Guards subtree 13 with library id 28 (WhileTargetIsMobDecorator), the second child of
		// sequence 4.
		result = sender.TickAgent(28,init12,sender,string.Empty,0);
		sender.LastTickedDecorator = 28;
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				result = Tick13(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
					default: init12 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Success;
			default:
				result = Tick13(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset13(sender); break;
					case BehaveResult.Failure: Reset13(sender); break;
				}
				init12 = false;
				return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset12(Tree sender)
	{
		if(!rst12) { return; }
		init12 = true;
		sender.ResetAgent(28,sender,string.Empty,0);
		Reset13(sender);
		rst12  =false;
	}

	//SUBTREE
	private Behave.Runtime.BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result;
		// Nested tree ref13 is a separate instance from ref11, even though both have the same
		// type, so their progress does not mix.
		result = ref13.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset13(Tree sender)
	{
		if(!rst13) { return; }
		ref13.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst13  =false;
	}

	//SUBTREE
	private Behave.Runtime.BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult result;
		// Second child of sequence 2; it runs only after node 3 has reported Success.
		result = ref14.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset14(Tree sender)
	{
		if(!rst14) { return; }
		ref14.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst14  =false;
	}

	//SUBTREE
	private Behave.Runtime.BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult result;
		// Second child of the root; it runs only after node 1 has reported Success, and that
		// includes the case where the WhileAlive handler fails.
		result = ref15.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset15(Tree sender)
	{
		if(!rst15) { return; }
		ref15.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst15  =false;
	}

	//DECORATOR: WhileTargetNotInRange
	private Behave.Runtime.BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult result;
		// Guards subtree 8 with library id 30 and passes 3 as the float parameter, which the
		// handler reads through ActiveFloatParameter.
		result = sender.TickAgent(30,init16,sender,string.Empty,3);
		sender.LastTickedDecorator = 30;
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				result = Tick8(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset16(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset16(sender); return BehaveResult.Failure;
					default: init16 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Success;
			default:
				result = Tick8(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset8(sender); break;
					case BehaveResult.Failure: Reset8(sender); break;
				}
				init16 = false;
				return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset16(Tree sender)
	{
		if(!rst16) { return; }
		init16 = true;
		// Passes the same float parameter as the tick, so a reset forward sees the same value.
		sender.ResetAgent(30,sender,string.Empty,3);
		Reset8(sender);
		rst16  =false;
	}

	//DECORATOR: WhileTargetInRange
	private Behave.Runtime.BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult result;
		// Guards subtree 19 with library id 27, again passing 3 as the float parameter.
		result = sender.TickAgent(27,init17,sender,string.Empty,3);
		sender.LastTickedDecorator = 27;
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				result = Tick19(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset17(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset17(sender); return BehaveResult.Failure;
					default: init17 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Success;
			default:
				result = Tick19(sender);
				switch(result)
				{
					case BehaveResult.Success: Reset19(sender); break;
					case BehaveResult.Failure: Reset19(sender); break;
				}
				init17 = false;
				return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset17(Tree sender)
	{
		if(!rst17) { return; }
		init17 = true;
		sender.ResetAgent(27,sender,string.Empty,3);
		Reset19(sender);
		rst17  =false;
	}

	//SEQUENCE
	private Behave.Runtime.BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult result;
		// Sequence over nodes 16 and 17. Those decorators report Success when their handler fails,
		// so this sequence fails only when subtree 8 or subtree 19 fails.
		switch(idx18)
		{
			case 0 : result = Tick16(sender); break;
			case 1 : result = Tick17(sender); break;
			default: Reset18(sender); return BehaveResult.Success;
		}
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success:
				idx18++;
				if(idx18>=2) 
				{
					Reset18(sender); 
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset18(sender); 
				return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset18(Tree sender)
	{
		if(!rst18) { return; }
		// Resets both decorator children; each one returns at once unless it ran since its last
		// reset.
		idx18 = 0;
		Reset16(sender);
		Reset17(sender);
		rst18  =false;
	}

	//SUBTREE
	private Behave.Runtime.BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		BehaveResult result;
		// Ticks nested tree ref19 with the sender's agent and data; it is reached only while the
		// handler for id 27 is not failing.
		result = ref19.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		//CHECK RESULTS
		switch(result)
		{
			case BehaveResult.Success: Reset19(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset19(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	//METHOD RESET
	private void Reset19(Tree sender)
	{
		if(!rst19) { return; }
		// The last node reset in the cascade under node 17; its rst19 guard keeps a nested tree
		// that never ran from being reset.
		ref19.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst19  =false;
	}
}

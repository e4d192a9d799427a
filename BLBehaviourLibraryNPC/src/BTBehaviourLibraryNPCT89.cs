/*
 * Runs one fixed behaviour tree for an NPC agent, written out as code: each node of the tree is a
 * TickN/ResetN method pair plus a few per-node fields, and Tick walks them from Tick0 down on
 * every call. Leaf actions and decorator conditions are not evaluated here. Nodes hand them to
 * sender.TickAgent and sender.ResetAgent with a numeric ID, which call delegates bound through the
 * Set*Forward methods or ReflectForwards, or fall back to the agent's own Tick or Reset. Six nodes
 * tick nested tree instances held in refN fields. Progress lives in fields (sequence cursors,
 * first-tick flags, reset flags), so each Tick resumes where the previous one stopped, and a Reset
 * asked for during a Tick is held back until that Tick returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// This is a code generated Behaviour Tree.
/// 
/// Behaviour Tree name: WizardBehaviour
/// Library type: BehaviourLibraryNPC
/// </summary>
public class BTBehaviourLibraryNPCT89 : Behave.Runtime.Tree
{
	/// <summary>
	/// Per-call context read back through the overrides below. Tick and Reset hold the agent and
	/// data only while they walk the nodes and set them to null afterwards. TickAgent and
	/// ResetAgent hold the ID and parameters only for one dispatch.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true only inside Tick, and Reset checks it to decide between resetting now and
	/// recording resetRequest. init holds the flag passed to the latest TickAgent call.
	/// </summary>
	private bool tickActive, resetRequest, init;
	/// <summary>
	/// Each action has three delegate slots. The first is called only when TickAgent gets init
	/// true, and its Failure ends the call. The second replaces the agent's Tick. The third
	/// replaces the agent's Reset in ResetAgent. A null slot means that step falls back or is
	/// skipped.
	/// </summary>
	private TickForward AIFStop;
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
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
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
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFTeleportToTarget;
	private TickForward ATFTeleportToTarget;
	private ResetForward ARFTeleportToTarget;
	private TickForward AIFSendMessage;
	private TickForward ATFSendMessage;
	private ResetForward ARFSendMessage;
	/// <summary>
	/// Decorator slots follow the same three-slot layout and obey the same dispatch rules in
	/// TickAgent and ResetAgent as the action slots above.
	/// </summary>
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
	
	/// <summary>
	/// A value of -1 means no node or agent ID is current. SetActiveComponent overwrites
	/// activeComponent, and TickAgent and ResetAgent set activeID and put it back to -1 when they
	/// finish.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// These Unknown values are the starting state, and Reset restores them.
	/// </summary>
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// Node state. idxN is the child cursor of a sequence node. initN stays true until that node's
	/// agent call first returns Running, and its ResetN sets it back to true. rstN marks a node
	/// ticked since its last reset, and ResetN does nothing while it is false.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool init1 = true, rst1;
	private int idx2;
	private bool rst2;
	private bool init3 = true, rst3;
	private int idx4;
	private bool rst4;
	private bool init5 = true, rst5;
	private int idx6;
	private bool rst6;
	private bool init7 = true, rst7;
	private int idx8;
	private bool rst8;
	private bool init9 = true, rst9;
	/// <summary>
	/// Each refN is the nested tree ticked by node N. Every node has its own instance, so ref10 and
	/// ref18, and also ref14 and ref16, share a type but keep separate progress.
	/// </summary>
	private BTBehaviourLibraryNPCT98 ref10 = new BTBehaviourLibraryNPCT98();
	private bool rst10;
	private bool init11 = true, rst11;
	private BTBehaviourLibraryNPCT93 ref12 = new BTBehaviourLibraryNPCT93();
	private bool rst12;
	private bool init13 = true, rst13;
	private BTBehaviourLibraryNPCT88 ref14 = new BTBehaviourLibraryNPCT88();
	private bool rst14;
	private bool init15 = true, rst15;
	private BTBehaviourLibraryNPCT88 ref16 = new BTBehaviourLibraryNPCT88();
	private bool rst16;
	private BTBehaviourLibraryNPCT91 ref17 = new BTBehaviourLibraryNPCT91();
	private bool rst17;
	private BTBehaviourLibraryNPCT98 ref18 = new BTBehaviourLibraryNPCT98();
	private bool rst18;
	private bool init19 = true, rst19;
	/// <summary>
	/// Core.Init runs first. Init(agent) follows, and forwards are read from the agent only when
	/// reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryNPCT89(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		if(resetRequest)
		{
		}
		Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Shorthand that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT89(IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// Builds an instance without an agent: only Core.Init runs, so no Init call is made and no
	/// forwards are bound here.
	/// </summary>
	internal BTBehaviourLibraryNPCT89()
	{
		Core.Init();
	}	
	
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The setter casts any int to ContextType without checking the range.
	/// </summary>
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }	
	}
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either last-ticked property also copies the raw value into lastTicked. LastTicked
	/// therefore reports whichever was set most recently, action or decorator. Every node sets one
	/// of these on sender right after its agent call.
	/// </summary>
	public override int LastTickedAction 
	{ 
		get { return (int)lastTickedAction; }
		set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	public override int LastTickedDecorator 
	{ 
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "NPC/WizardBehaviour"; } }
	public override string ToString() { return Name; }
	
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 1800; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// The getter always returns true and assignments are ignored.
	/// </summary>
	public override bool Plugged 
	{ 
		get { return true; }
		set
		{
		}
	}

	/// <summary>
	/// Set Component Action/Decorator/SubTree
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		// Only the nodes that tick a nested tree (10, 12, 14, 16, 17, 18) expose it through
		// ActiveReferenceTree. Every other node index, sequences and decorators alike, sets it to
		// null, so the property reflects the node entered most recently.
		switch(id)
		{
		case 10: activeReferenceTree = ref10; break;
		case 12: activeReferenceTree = ref12; break;
		case 14: activeReferenceTree = ref14; break;
		case 16: activeReferenceTree = ref16; break;
		case 17: activeReferenceTree = ref17; break;
		case 18: activeReferenceTree = ref18; break;
		default: activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// This Method is used to invoke a behaviour tree
	/// </summary>
	/// <param name="agent">this is the agent who invoked the behaviour tree</param>
	/// <param name="sender">this is the object, which has invoked this method (References), in most cases its the main tree.</param>
	/// <param name="data">the data you have set as "Data Object" in your tree</param>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The agent and data are held only while the tree is walked, and Resources.Time stamps
		// LastTickTime at the start of the call.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
			// One call walks from the root until some node returns Running or the root sequence
			// finishes, and the root's result is returned.
			BehaveResult rs = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that arrived from code called during the walk was only recorded. It runs here,
		// after tickActive has gone false, so the state of nodes still on the call stack was never
		// cleared mid-walk.
		if(resetRequest)
		{ 
			Reset(agent, sender, data);
		}
		return rs;
	}
	public override void Reset(IAgent agent, Tree sender, object data)
	{	
		// A Reset during a Tick only sets resetRequest, and Tick performs it once the walk ends.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 cascades down through every node ticked since its last reset, clearing cursors
		// and init flags and calling ResetAgent for each touched decorator and action.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// These fields are assigned directly rather than through the property setters, so
		// lastTicked keeps its previous value.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Dispatch for one action or decorator ID. When init is true and an init delegate is
		// bound, a Failure from that delegate ends the call with Failure. Otherwise the tick
		// delegate's result is used if it is bound, and the agent's own Tick on sender.ActiveAgent
		// is used if not. Example: ID 11 with init true, an init delegate returning Success and a
		// tick delegate returning Running gives Running.
		BehaveResult rs = BehaveResult.Success;
		activeID = id;
		// TickInit reports this flag while the delegate or agent runs, and ActiveStringParameter
		// and ActiveFloatParameter report the parameters below.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		// ID 13 and every case below apply the same three-step rule. Only the delegate fields
		// differ, and each ID matches the tables in the three Set*Forward methods.
		case 13:
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFStop != null) rs = ATFStop(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 12:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFStartAnimation != null) rs = ATFStartAnimation(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 16:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFWait != null) rs = ATFWait(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 17:
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFWalkRandomDir != null) rs = ATFWalkRandomDir(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 8:
			if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFLookAtTarget != null) rs = ATFLookAtTarget(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 6:
			if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFDieEffect != null) rs = ATFDieEffect(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 9:
			if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFNotifyDeath != null) rs = ATFNotifyDeath(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 1:
			if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFAdjustExperience != null) rs = ATFAdjustExperience(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 5:
			if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFDestroy != null) rs = ATFDestroy(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 4:
			if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFAttackWizard != null) rs = ATFAttackWizard(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 7:
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFEvadeTarget != null) rs = ATFEvadeTarget(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 14:
			if (init && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFTeleportToTarget != null) rs = ATFTeleportToTarget(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 11:
			if (init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (ATFSendMessage != null) rs = ATFSendMessage(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 19:
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFDuration != null) rs = DTFDuration(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 26:
			if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFWhileNotHealth != null) rs = DTFWhileNotHealth(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 23:
			if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFWhileHealth != null) rs = DTFWhileHealth(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 30:
			if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFWhileTargetNotInRange != null) rs = DTFWhileTargetNotInRange(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 27:
			if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFWhileTargetInRange != null) rs = DTFWhileTargetInRange(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 20:
			if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFIfRandom != null) rs = DTFIfRandom(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 21:
			if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFWhileAlive != null) rs = DTFWhileAlive(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 25:
			if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFWhileNotCreative != null) rs = DTFWhileNotCreative(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 29:
			if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFWhileTargetIsPlayer != null) rs = DTFWhileTargetIsPlayer(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 24:
			if (init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFWhileNotAngry != null) rs = DTFWhileNotAngry(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 22:
			if (init && DIFWhileAngry != null && DIFWhileAngry(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFWhileAngry != null) rs = DTFWhileAngry(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		case 28:
			if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure) rs = BehaveResult.Failure;
			else if (DTFWhileTargetIsMob != null) rs = DTFWhileTargetIsMob(sender);
			else rs = sender.ActiveAgent.Tick(sender);
		break;
		default:
			// An ID with no case is logged and returned as Failure. A decorator node treats that
			// Failure as a failed condition and skips its child.
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			rs = BehaveResult.Failure;
			break;
		}
		// The ID and parameters are visible only during the dispatch, and are cleared before
		// returning.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return rs;
	}
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// The parameters are set before the dispatch, so a reset delegate reads the same values
		// the node passed when ticking.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		// A bound reset delegate replaces the agent's Reset. This early return clears only
		// activeID, leaving the string and float parameters as they were set.
		case 13:
			if (ARFStop != null) { ARFStop(sender); activeID = -1; return;}
		break;
		case 12:
			if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return;}
		break;
		case 16:
			if (ARFWait != null) { ARFWait(sender); activeID = -1; return;}
		break;
		case 17:
			if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return;}
		break;
		case 8:
			if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return;}
		break;
		case 6:
			if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return;}
		break;
		case 9:
			if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return;}
		break;
		case 1:
			if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return;}
		break;
		case 5:
			if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return;}
		break;
		case 4:
			if (ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return;}
		break;
		case 7:
			if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return;}
		break;
		case 14:
			if (ARFTeleportToTarget != null) { ARFTeleportToTarget(sender); activeID = -1; return;}
		break;
		case 11:
			if (ARFSendMessage != null) { ARFSendMessage(sender); activeID = -1; return;}
		break;
		case 19:
			if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return;}
		break;
		case 26:
			if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return;}
		break;
		case 23:
			if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return;}
		break;
		case 30:
			if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return;}
		break;
		case 27:
			if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return;}
		break;
		case 20:
			if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return;}
		break;
		case 21:
			if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return;}
		break;
		case 25:
			if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return;}
		break;
		case 29:
			if (DRFWhileTargetIsPlayer != null) { DRFWhileTargetIsPlayer(sender); activeID = -1; return;}
		break;
		case 24:
			if (DRFWhileNotAngry != null) { DRFWhileNotAngry(sender); activeID = -1; return;}
		break;
		case 22:
			if (DRFWhileAngry != null) { DRFWhileAngry(sender); activeID = -1; return;}
		break;
		case 28:
			if (DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return;}
		break;
		}
		// Reached for any ID without a bound reset delegate, including IDs that have no case at
		// all.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	public override bool SetInitForward(int id, TickForward init) 
	{
		// Each of the 25 IDs maps to exactly one init slot. An unknown ID changes nothing and
		// returns false. Passing null empties the slot, and TickAgent then skips the init step for
		// that ID.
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
		case 4: AIFAttackWizard = init; break;
		case 7: AIFEvadeTarget = init; break;
		case 14: AIFTeleportToTarget = init; break;
		case 11: AIFSendMessage = init; break;
		case 19: DIFDuration = init; break;
		case 26: DIFWhileNotHealth = init; break;
		case 23: DIFWhileHealth = init; break;
		case 30: DIFWhileTargetNotInRange = init; break;
		case 27: DIFWhileTargetInRange = init; break;
		case 20: DIFIfRandom = init; break;
		case 21: DIFWhileAlive = init; break;
		case 25: DIFWhileNotCreative = init; break;
		case 29: DIFWhileTargetIsPlayer = init; break;
		case 24: DIFWhileNotAngry = init; break;
		case 22: DIFWhileAngry = init; break;
		case 28: DIFWhileTargetIsMob = init; break;
		default: return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick) 
	{
		// Same ID table as SetInitForward. When a slot is null, TickAgent falls back to the
		// agent's Tick.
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
		case 4: ATFAttackWizard = tick; break;
		case 7: ATFEvadeTarget = tick; break;
		case 14: ATFTeleportToTarget = tick; break;
		case 11: ATFSendMessage = tick; break;
		case 19: DTFDuration = tick; break;
		case 26: DTFWhileNotHealth = tick; break;
		case 23: DTFWhileHealth = tick; break;
		case 30: DTFWhileTargetNotInRange = tick; break;
		case 27: DTFWhileTargetInRange = tick; break;
		case 20: DTFIfRandom = tick; break;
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
	public override bool SetResetForward(int id, ResetForward reset) 
	{		switch (id)
		{
		// Same ID table again. A null slot makes ResetAgent fall back to the agent's Reset.
		case 13: ARFStop = reset; break;
		case 12: ARFStartAnimation = reset; break;
		case 16: ARFWait = reset; break;
		case 17: ARFWalkRandomDir = reset; break;
		case 8: ARFLookAtTarget = reset; break;
		case 6: ARFDieEffect = reset; break;
		case 9: ARFNotifyDeath = reset; break;
		case 1: ARFAdjustExperience = reset; break;
		case 5: ARFDestroy = reset; break;
		case 4: ARFAttackWizard = reset; break;
		case 7: ARFEvadeTarget = reset; break;
		case 14: ARFTeleportToTarget = reset; break;
		case 11: ARFSendMessage = reset; break;
		case 19: DRFDuration = reset; break;
		case 26: DRFWhileNotHealth = reset; break;
		case 23: DRFWhileHealth = reset; break;
		case 30: DRFWhileTargetNotInRange = reset; break;
		case 27: DRFWhileTargetInRange = reset; break;
		case 20: DRFIfRandom = reset; break;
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
	/// Reflect forwards returned by the agent! 
	/// </summary>
	/// <param name="target">instance of the current agent</param>
	public override void ReflectForwards(object target)
	{
		// A null target is ignored. Each call pairs one of the 25 IDs with a name string for the
		// base overload. The same IDs appear in TickAgent, ResetAgent, the three setters and
		// ResetForwards, so adding an action or decorator means updating all seven lists.
		if (target == null) return;
		base.ReflectForwards(target, 13, "StopAction");
		base.ReflectForwards(target, 12, "StartAnimationAction");
		base.ReflectForwards(target, 16, "WaitAction");
		base.ReflectForwards(target, 17, "WalkRandomDirAction");
		base.ReflectForwards(target, 8, "LookAtTargetAction");
		base.ReflectForwards(target, 6, "DieEffectAction");
		base.ReflectForwards(target, 9, "NotifyDeathAction");
		base.ReflectForwards(target, 1, "AdjustExperienceAction");
		base.ReflectForwards(target, 5, "DestroyAction");
		base.ReflectForwards(target, 4, "AttackWizardAction");
		base.ReflectForwards(target, 7, "EvadeTargetAction");
		base.ReflectForwards(target, 14, "TeleportToTargetAction");
		base.ReflectForwards(target, 11, "SendMessageAction");
		base.ReflectForwards(target, 19, "DurationDecorator");
		base.ReflectForwards(target, 26, "WhileNotHealthDecorator");
		base.ReflectForwards(target, 23, "WhileHealthDecorator");
		base.ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
		base.ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
		base.ReflectForwards(target, 20, "IfRandomDecorator");
		base.ReflectForwards(target, 21, "WhileAliveDecorator");
		base.ReflectForwards(target, 25, "WhileNotCreativeDecorator");
		base.ReflectForwards(target, 29, "WhileTargetIsPlayerDecorator");
		base.ReflectForwards(target, 24, "WhileNotAngryDecorator");
		base.ReflectForwards(target, 22, "WhileAngryDecorator");
		base.ReflectForwards(target, 28, "WhileTargetIsMobDecorator");
	}
	/// <summary>
	/// Reset the linked forwards
	/// </summary>
	public override void ResetForwards(object target)
	{
		// All 75 slots, three per ID, are passed by reference together with target to
		// Resources.ClearDelegate. Any new slot must be listed here too.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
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
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFTeleportToTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFTeleportToTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFTeleportToTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFSendMessage, target);
		Resources.ClearDelegate<TickForward>(ref ATFSendMessage, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSendMessage, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsPlayer, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsPlayer, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotAngry, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotAngry, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotAngry, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAngry, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAngry, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAngry, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsMob, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsMob, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsMob, target);
	}
	/// <summary>
	/// Root sequence. Its first child is the WhileAlive branch (Tick1), whose child is a sequence:
	/// a WhileNotCreative branch that holds the player and mob branches, then the tree in ref18.
	/// Its second child is the tree in ref17. Each sequence except Tick4 starts at most one new
	/// child per call.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		// Setting rst0 marks the node as touched, so Reset0 will act on it.
		rst0 = true;
		SetActiveComponent(0);
		
		BehaveResult result;
		// idx0 picks the child to resume: 0 is the WhileAlive branch and 1 is the nested tree in
		// ref17.
		switch(idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick17(sender);
				break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		
		// A child's Success advances the cursor but still returns Running, so the next child
		// starts on the following Tick. Example: Tick1 succeeds, so idx0 = 1 and the result is
		// Running. Later Tick17 succeeds, so idx0 = 2, Reset0 runs and the result is Success.
		// Failure resets the sequence, so it restarts from the first child.
		switch(result)
		{
			case BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
				{
				Reset0(sender);
				return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);			
				return BehaveResult.Failure;
		}
		// Running from the current child leaves idx0 unchanged, so that child resumes on the next
		// Tick.
		return BehaveResult.Running;
	}
	
	void Reset0(Tree sender)
	{
		// Returns at once when the node has not been ticked since its last reset. This keeps
		// nested ResetN calls from resetting agents twice.
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset17(sender);
		rst0 = false;
	}
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Decorator for ID 21, bound as WhileAliveDecorator. The agent call's result picks the
		// path. Success runs the child and passes up its final result. Failure skips the child and
		// reports Success. Running ticks the child but always reports Running, and restarts the
		// child each time it finishes.
		BehaveResult result = sender.TickAgent(21, init1, sender, string.Empty, 0f);
		// Recorded on sender rather than on this tree, so the tree doing the dispatch sees which
		// decorator ran last.
		sender.LastTickedDecorator = 21;
		switch (result)
		{
		case BehaveResult.Success:
			switch (Tick2(sender))
			{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				// The child is still running, so init1 goes false. Later TickAgent calls then skip
				// the init delegate until Reset1 sets it true again.
				init1 = false;
				return BehaveResult.Running;
			}
		// A failed condition counts as Success for the enclosing sequence, which moves on to its
		// next child.
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		// While the decorator reports Running, the child is reset after each Success or Failure
		// and started again on the next tick. Its result is never passed up.
		default:
			switch(Tick2(sender))
			{
			case BehaveResult.Success:
				Reset2(sender);
				break;
			case BehaveResult.Failure:
				Reset2(sender);
				// Jumps to the Success branch, which calls Reset2 a second time. The rst2 guard
				// makes that second call do nothing.
				goto case BehaveResult.Success;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		// The agent resets ID 21 with the same parameters it was ticked with, and the child is
		// reset after it.
		sender.ResetAgent(21, sender, string.Empty, 0f);
		Reset2(sender);
		rst1 = false;
	}
	/// <summary>
	/// A sequence of the WhileNotCreative branch (Tick3) and then the nested tree in ref18
	/// (Tick18), one child per call as in Tick0.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		
		BehaveResult result;
		switch(idx2)
		{
			case 0:
				result = Tick3(sender);
				break;
			case 1:
				result = Tick18(sender);
				break;
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}
		
		switch(result)
		{
			case BehaveResult.Success:
				idx2++;
				if(idx2 >= 2)
				{
				Reset2(sender);
				return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset2(sender);			
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset18(sender);
		rst2 = false;
	}
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Decorator for ID 25 (WhileNotCreativeDecorator) around the sequence in Tick4, following
		// the same result rules as Tick1.
		BehaveResult result = sender.TickAgent(25, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 25;
		switch (result)
		{
		case BehaveResult.Success:
			switch (Tick4(sender))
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
			switch(Tick4(sender))
			{
			case BehaveResult.Success:
				Reset4(sender);
				break;
			case BehaveResult.Failure:
				Reset4(sender);
				goto case BehaveResult.Success;
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(25, sender, string.Empty, 0f);
		Reset4(sender);
		rst3 = false;
	}
	/// <summary>
	/// A sequence of the player branch (Tick5) and then the mob branch (Tick15). Unlike the other
	/// sequences, it does not wait a tick after a child succeeds: it calls itself again, so the
	/// next child runs in the same call.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		
		BehaveResult result;
		switch(idx4)
		{
			case 0:
				result = Tick5(sender);
				break;
			case 1:
				result = Tick15(sender);
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
		
		switch(result)
		{
			case BehaveResult.Success:
				idx4++;
				if(idx4 >= 2)
				{
				Reset4(sender);
				return BehaveResult.Success;
				}
				// Example: Tick5 succeeds with idx4 = 0, so idx4 = 1 and idx4 - 1 = 0, and Tick4
				// runs Tick15 at once. If Tick15 also succeeds, idx4 = 2 and the whole sequence
				// returns Success within that same call.
				switch (idx4 - 1)
				{
					case 0:
						return Tick4(sender);
					case 1:
						return Tick4(sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);			
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset4(Tree sender)
	{
		if(!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset15(sender);
		rst4 = false;
	}
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Decorator for ID 29 (WhileTargetIsPlayerDecorator) around the three-step sequence in
		// Tick6. When it fails, the node reports Success, and Tick4 moves straight on to the mob
		// branch in the same call.
		BehaveResult result = sender.TickAgent(29, init5, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 29;
		switch (result)
		{
		case BehaveResult.Success:
			switch (Tick6(sender))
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
			switch(Tick6(sender))
			{
			case BehaveResult.Success:
				Reset6(sender);
				break;
			case BehaveResult.Failure:
				Reset6(sender);
				goto case BehaveResult.Success;
			}
			init5 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(29, sender, string.Empty, 0f);
		Reset6(sender);
		rst5 = false;
	}
	/// <summary>
	/// A sequence of three children: the not-angry branch (Tick7), the SendMessage action (Tick13),
	/// then the angry branch (Tick19).
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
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
			case 2:
				result = Tick19(sender);
				break;
			default:
				Reset6(sender);
				return BehaveResult.Success;
		}
		
		switch(result)
		{
			case BehaveResult.Success:
				idx6++;
				// idx6 runs from 0 to 2, and the third Success completes the sequence. Each
				// earlier Success waits one tick before the next child starts.
				if(idx6 >= 3)
				{
				Reset6(sender);
				return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset6(sender);			
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset6(Tree sender)
	{
		if(!rst6) return;
		idx6 = 0;
		Reset7(sender);
		Reset13(sender);
		Reset19(sender);
		rst6 = false;
	}
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// Decorator for ID 24 (WhileNotAngryDecorator) around the range sequence in Tick8. When it
		// fails, Tick6 advances to the message action on the next tick.
		BehaveResult result = sender.TickAgent(24, init7, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 24;
		switch (result)
		{
		case BehaveResult.Success:
			switch (Tick8(sender))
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
			switch(Tick8(sender))
			{
			case BehaveResult.Success:
				Reset8(sender);
				break;
			case BehaveResult.Failure:
				Reset8(sender);
				goto case BehaveResult.Success;
			}
			init7 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(24, sender, string.Empty, 0f);
		Reset8(sender);
		rst7 = false;
	}
	/// <summary>
	/// A sequence of two range-guarded branches: target not in range (Tick9), then target in range
	/// (Tick11), one per call.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		
		BehaveResult result;
		switch(idx8)
		{
			case 0:
				result = Tick9(sender);
				break;
			case 1:
				result = Tick11(sender);
				break;
			default:
				Reset8(sender);
				return BehaveResult.Success;
		}
		
		switch(result)
		{
			case BehaveResult.Success:
				idx8++;
				if(idx8 >= 2)
				{
				Reset8(sender);
				return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset8(sender);			
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset8(Tree sender)
	{
		if(!rst8) return;
		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		// Decorator for ID 30 (WhileTargetNotInRangeDecorator) with float parameter 3, which
		// TickAgent exposes as ActiveFloatParameter while the decorator runs. Its child is the
		// nested tree in ref10.
		BehaveResult result = sender.TickAgent(30, init9, sender, string.Empty, 3f);
		sender.LastTickedDecorator = 30;
		switch (result)
		{
		case BehaveResult.Success:
			switch (Tick10(sender))
			{
			case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
			default:
				init9 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Success;
		default:
			switch(Tick10(sender))
			{
			case BehaveResult.Success:
				Reset10(sender);
				break;
			case BehaveResult.Failure:
				Reset10(sender);
				goto case BehaveResult.Success;
			}
			init9 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset9(Tree sender)
	{
		if(!rst9) return;
		init9 = true;
		// The reset passes the same 3, so a reset delegate sees the parameter the decorator was
		// ticked with.
		sender.ResetAgent(30, sender, string.Empty, 3f);
		Reset10(sender);
		rst9 = false;
	}
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		// The nested tree runs with sender's agent and data rather than this tree's, and receives
		// sender as its own sender, so its agent calls also go through sender's forwards.
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset10(Tree sender)
	{
		if(!rst10) return;
		// Resets with the same agent and data that Tick10 passed, clearing the nested tree's
		// progress.
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		// Decorator for ID 27 (WhileTargetInRangeDecorator), also with parameter 3, guarding the
		// nested tree in ref12.
		BehaveResult result = sender.TickAgent(27, init11, sender, string.Empty, 3f);
		sender.LastTickedDecorator = 27;
		switch (result)
		{
		case BehaveResult.Success:
			switch (Tick12(sender))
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
			switch(Tick12(sender))
			{
			case BehaveResult.Success:
				Reset12(sender);
				break;
			case BehaveResult.Failure:
				Reset12(sender);
				goto case BehaveResult.Success;
			}
			init11 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset11(Tree sender)
	{
		if(!rst11) return;
		init11 = true;
		sender.ResetAgent(27, sender, string.Empty, 3f);
		Reset12(sender);
		rst11 = false;
	}
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		// Ticks the nested tree in ref12 with sender's agent and data. It finishes only when that
		// tree returns Success or Failure.
		BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset12(Tree sender)
	{
		if(!rst12) return;
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		// Action ID 11 (SendMessageAction) with the string parameter "ChangeNameColor", which can
		// be read as ActiveStringParameter during the call.
		BehaveResult result = sender.TickAgent(11, init13, sender, "ChangeNameColor", 0f);
		sender.LastTickedAction = 11;
		// init13 is false only while the action is Running. After a Success or Failure, the init
		// delegate runs again on the next start.
		init13 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset13(Tree sender)
	{
		if(!rst13) return;
		init13 = true;
		sender.ResetAgent(11, sender, "ChangeNameColor", 0f);
		rst13 = false;
	}
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		// Nested tree in ref14, reached only through the WhileAngry decorator in Tick19.
		BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case BehaveResult.Success:
				Reset14(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset14(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset14(Tree sender)
	{
		if(!rst14) return;
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}
	BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		// Decorator for ID 28 (WhileTargetIsMobDecorator) around the nested tree in ref16, forming
		// the second child of the Tick4 sequence.
		BehaveResult result = sender.TickAgent(28, init15, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 28;
		switch (result)
		{
		case BehaveResult.Success:
			switch (Tick16(sender))
			{
			case BehaveResult.Success:
				Reset15(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
			default:
				init15 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset15(sender);
			return BehaveResult.Success;
		default:
			switch(Tick16(sender))
			{
			case BehaveResult.Success:
				Reset16(sender);
				break;
			case BehaveResult.Failure:
				Reset16(sender);
				goto case BehaveResult.Success;
			}
			init15 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset15(Tree sender)
	{
		if(!rst15) return;
		init15 = true;
		sender.ResetAgent(28, sender, string.Empty, 0f);
		Reset16(sender);
		rst15 = false;
	}
	BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		// ref16 is a separate instance of the same tree type as ref14, so the mob branch and the
		// angry branch keep independent progress.
		BehaveResult result = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset16(Tree sender)
	{
		if(!rst16) return;
		ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst16 = false;
	}
	BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		// Second child of the root sequence. It runs only after the WhileAlive branch has ended
		// with Success, including when WhileAlive failed and its child was skipped.
		BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case BehaveResult.Success:
				Reset17(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset17(Tree sender)
	{
		if(!rst17) return;
		ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst17 = false;
	}
	BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		// Second child of Tick2, run after the WhileNotCreative branch. ref18 is a separate
		// instance of the same tree type as ref10.
		BehaveResult result = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case BehaveResult.Success:
				Reset18(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset18(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset18(Tree sender)
	{
		if(!rst18) return;
		ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst18 = false;
	}
	BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		// Decorator for ID 22 (WhileAngryDecorator), the third step of Tick6, guarding the nested
		// tree in ref14.
		BehaveResult result = sender.TickAgent(22, init19, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 22;
		switch (result)
		{
		case BehaveResult.Success:
			switch (Tick14(sender))
			{
			case BehaveResult.Success:
				Reset19(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset19(sender);
				return BehaveResult.Failure;
			default:
				init19 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset19(sender);
			return BehaveResult.Success;
		default:
			switch(Tick14(sender))
			{
			case BehaveResult.Success:
				Reset14(sender);
				break;
			case BehaveResult.Failure:
				Reset14(sender);
				goto case BehaveResult.Success;
			}
			init19 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset19(Tree sender)
	{
		if(!rst19) return;
		init19 = true;
		sender.ResetAgent(22, sender, string.Empty, 0f);
		// As in every decorator reset, the agent's decorator state is reset before the child's.
		Reset14(sender);
		rst19 = false;
	}
}

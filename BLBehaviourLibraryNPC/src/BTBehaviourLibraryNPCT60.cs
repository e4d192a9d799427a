/*
 * Runs a fixed behaviour tree for one agent: Tick enters at Tick0 and walks nested TickN methods,
 * each paired with a ResetN that restores its child cursor (idxN), its first-call flag (initN) and
 * its children, guarded by an rstN flag set when the node last ran. Leaf actions and decorators
 * are not run here but dispatched by numeric id through sender.TickAgent and sender.ResetAgent,
 * which call the delegate registered for that id or fall back to the agent's own Tick and Reset.
 * Six nodes hand off to nested Tree instances held in refN fields. A Reset arriving mid-tick is
 * deferred until Tick0 returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Per-node progress lives in fields rather than on a call stack, so one instance carries the
/// progress of one run; ticking it for a second agent between ticks would continue from the first
/// agent's cursors.
/// </summary>
public class BTBehaviourLibraryNPCT60: Tree
{
	/// <summary>
	/// Parameters of the action or decorator currently being dispatched; TickAgent sets them on
	/// entry and clears them before returning, so they only mean something to forwards invoked
	/// during that call.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Set only for the duration of Tick and Reset and cleared to null afterwards; exposed through
	/// ActiveAgent and ActiveData so nodes and nested trees can reach them while the tree runs.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds the
	/// integer of whichever was set last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// tickActive is true only while Tick is running Tick0; Reset checks it and, instead of
	/// resetting in the middle of a traversal, sets resetRequest, which Tick honours once the
	/// traversal ends.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// The init flag of the current TickAgent call; unlike the id and parameters it is not cleared
	/// when the call ends, so TickInit reports the value from the last dispatch.
	/// </summary>
	private bool init;
	/// <summary>
	/// Every dispatch id has three delegate slots: the AIF or DIF slot runs only on an init call
	/// and can veto it with Failure, the ATF or DTF slot produces the tick result, and the ARF or
	/// DRF slot replaces the agent's reset. A null slot makes TickAgent or ResetAgent fall back to
	/// the agent itself.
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
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFSendMessage;
	private TickForward ATFSendMessage;
	private ResetForward ARFSendMessage;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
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
	/// Index of the TickN node entered most recently, set by SetActiveComponent at the start of
	/// each node; -1 until the first node runs, and not cleared when a tick or reset ends.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Returned to Unknown by Reset; otherwise changed only through the ActiveContext setter.
	/// </summary>
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	
	/// <summary>
	/// idxN is the child cursor of the sequence-style node TickN; it survives between ticks so a
	/// Running child is resumed on the next call, and ResetN zeroes it.
	/// </summary>
	private Int32 idx0;
	/// <summary>
	/// rstN is set when TickN runs and cleared at the end of ResetN; ResetN returns at once while
	/// it is false, so a node that never ran, or was already reset, does not dispatch ResetAgent or
	/// reset a nested tree a second time.
	/// </summary>
	private Boolean rst0 = false;
	private Int32 idx1;
	private Boolean rst1 = false;
	private Boolean rst2 = false;
	private Int32 idx3;
	private Boolean rst3 = false;
	private Boolean rst4 = false;
	private Int32 idx5;
	private Boolean rst5 = false;
	private Boolean rst6 = false;
	private Int32 idx7;
	private Boolean rst7 = false;
	private Boolean rst8 = false;
	/// <summary>
	/// initN starts true and is passed as the init argument of the dispatch in TickN; it turns
	/// false once the node stays Running and ResetN sets it true again, so the init forward fires
	/// once per activation.
	/// </summary>
	private Boolean init2 = true;
	private Boolean rst9 = false;
	private Boolean init4 = true;
	private Boolean rst10 = false;
	private Boolean rst11 = false;
	/// <summary>
	/// refN fields are nested trees owned by this instance, created once by the field initialisers
	/// and ticked by TickN. ref9 and ref16 share a type, as do ref13 and ref15, but each is a
	/// separate instance so their cursors do not interfere.
	/// </summary>
	private BTBehaviourLibraryNPCT65 ref9 = new BTBehaviourLibraryNPCT65();
	private Boolean init6 = true;
	private Boolean rst12 = false;
	private Boolean init8 = true;
	private Boolean rst13 = false;
	private Boolean rst14 = false;
	private Boolean rst15 = false;
	private BTBehaviourLibraryNPCT64 ref11 = new BTBehaviourLibraryNPCT64();
	private Boolean rst16 = false;
	private Boolean init10 = true;
	private Boolean rst17 = false;
	private Boolean rst18 = false;
	private Boolean rst19 = false;
	private BTBehaviourLibraryNPCT59 ref13 = new BTBehaviourLibraryNPCT59();
	private Boolean init12 = true;
	private Boolean init14 = true;
	private BTBehaviourLibraryNPCT59 ref15 = new BTBehaviourLibraryNPCT59();
	private BTBehaviourLibraryNPCT65 ref16 = new BTBehaviourLibraryNPCT65();
	private BTBehaviourLibraryNPCT62 ref17 = new BTBehaviourLibraryNPCT62();
	private Boolean init18 = true;
	private Boolean init19 = true;

	/// <summary>
	/// Clears the exposed state, initialises the library core, binds the base tree to the agent
	/// and, when reflectAgent is true, hands the agent to ReflectForwards, which walks all 24
	/// dispatch ids for it.
	/// </summary>
	internal BTBehaviourLibraryNPCT60(IAgent agent, bool reflectAgent)
	: base()
	{
		// Prepare...
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		
		// Library initialization...
		Core.Init();
		
		base.Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Convenience form that always passes the agent to ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT60(IAgent agent)
	: this(agent, true)
	{
	}
	
	/// <summary>
	/// Skips base.Init and ReflectForwards, so every forward slot stays null until a Set*Forward
	/// method fills it, and each dispatch falls back to the agent exposed by sender.
	/// </summary>
	internal BTBehaviourLibraryNPCT60()
	: base()
	{
		Core.Init();
	}
	
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
	public override bool TickActive { get { return this.tickActive; } }
	/// <summary>
	/// The setter casts the int straight to the context enum; Reset returns it to Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int)this.activeContext; } set { this.activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
	
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return this.activeID; } }
	public override string ActiveStringParameter { get { return this.activeStringParameter; } }
	public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return this.activeAgent; } }
	public override object ActiveData { get { return this.activeData; } }
	public override int LastTicked { get { return this.lastTicked; } }
	
	/// <summary>
	/// Nodes set this through sender after each action dispatch; the setter also copies the value
	/// into lastTicked.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int)this.lastTickedAction; }
		set { this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType) value; this.lastTicked = (int)lastTickedAction; }
	}
	
	public override int LastTickedDecorator
	{
		get { return (int)this.lastTickedDecorator; }
		set { this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType) value; this.lastTicked = (int)lastTickedDecorator; }
	}
	
	public override float LastTickTime { get { return this.lastTickTime; } }
	public override string Name { get { return "NPC/SkeletonBehaviour"; } }
	public override string ToString() { return this.Name; }
	public override int ActiveComponent { get { return this.activeComponent; } }
	public override bool TickInit { get { return this.init; } }
	public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
	public override int DataSize { get { return 1034; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; }}

	/// <summary>
	/// Always reports true and ignores assignments.
	/// </summary>
	public override bool Plugged
	{
		get { return true;  }
		set { /* no-op */ }
	}
	
	/// <summary>
	/// Records the node index and, for the six nodes that tick a nested tree (9, 11, 13, 15, 16,
	/// 17), exposes that tree through ActiveReferenceTree; any other index sets it to null, so it
	/// names a tree only while such a node is the latest one entered.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		switch (id)
		{
		case 9 : this.activeReferenceTree = this.ref9; break;
		case 11 : this.activeReferenceTree = this.ref11; break;
		case 13 : this.activeReferenceTree = this.ref13; break;
		case 15 : this.activeReferenceTree = this.ref15; break;
		case 16 : this.activeReferenceTree = this.ref16; break;
		case 17 : this.activeReferenceTree = this.ref17; break;
		default : this.activeReferenceTree = null; break;
		}
	}
	
	// Tick through the RootWrapper. Unpack context variables
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// tickActive must be set before Tick0 runs so that a Reset called from inside the
		// traversal is deferred rather than clearing cursors that Tick0 is still using.
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		// The tick time is read once per tick from Resources.Time and exposed through
		// LastTickTime.
		this.lastTickTime = Resources.Time;
		
		// sender, not this, is handed down: every dispatch inside the traversal goes through
		// sender.TickAgent, so when another tree ticks this one as a nested tree, the outer tree's
		// forwards and agent handle the actions.
		BehaveResult result = this.Tick0(sender);
		
		// Agent and data are cleared before any deferred reset runs; Reset sets them again from
		// its own arguments.
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		
		// Runs the reset requested during the traversal now that tickActive is false; the result
		// computed before the reset is still the one returned.
		if (this.resetRequest) this.Reset(agent, sender, data);
		
		return result;
	}
	
	// Reset the RootWrapper with context variables.
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// While Tick0 is on the stack only the request is recorded; Tick calls Reset again once
		// the traversal returns.
		if (this.tickActive) { this.resetRequest = true; return; }
		
		this.resetRequest = false;
		
		this.activeAgent = agent;
		this.activeData = data;
		
		// Reset0 does nothing unless the root ran since its last reset, and otherwise cascades
		// down through every node whose rst flag is set.
		this.Reset0(sender);
		
		this.activeData = null;
		this.activeAgent = null;
		
		// Last-ticked values and the context are cleared only after the cascade, so the next run
		// starts from Unknown.
		this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		
		this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
			
	/// <summary>
	/// Dispatches one action or decorator by id. The id, string and float parameters are stored
	/// first so the forward can read them through ActiveID, ActiveStringParameter and
	/// ActiveFloatParameter, and all three are cleared before returning. Every id follows the same
	/// three-way choice.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		
		// Store params in public variables
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		
		// TickAgent active Action/Decorator
		switch (id)
		{
		case 13:
			// On an init call, an init forward that returns Failure ends the dispatch with
			// Failure; any other init result falls through to the tick forward in the same call,
			// for example init returning Success then tick returning Running yields Running. With
			// no tick forward, the agent's own Tick decides.
			if(init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFStop != null)
			{
				result = this.ATFStop(sender);
			}
			else
			{
				// Fallback when no tick forward is registered for this id: the agent exposed by
				// sender ticks itself.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			if(init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFStartAnimation != null)
			{
				result = this.ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 16:
			if(init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFWait != null)
			{
				result = this.ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 17:
			if(init && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFWalkRandomDir != null)
			{
				result = this.ATFWalkRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 8:
			if(init && this.AIFLookAtTarget != null && this.AIFLookAtTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFLookAtTarget != null)
			{
				result = this.ATFLookAtTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 6:
			if(init && this.AIFDieEffect != null && this.AIFDieEffect(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFDieEffect != null)
			{
				result = this.ATFDieEffect(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 9:
			if(init && this.AIFNotifyDeath != null && this.AIFNotifyDeath(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFNotifyDeath != null)
			{
				result = this.ATFNotifyDeath(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 1:
			if(init && this.AIFAdjustExperience != null && this.AIFAdjustExperience(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFAdjustExperience != null)
			{
				result = this.ATFAdjustExperience(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 5:
			if(init && this.AIFDestroy != null && this.AIFDestroy(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFDestroy != null)
			{
				result = this.ATFDestroy(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 3:
			if(init && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFAttack != null)
			{
				result = this.ATFAttack(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 10:
			if(init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFSeekTarget != null)
			{
				result = this.ATFSeekTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 7:
			if(init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFEvadeTarget != null)
			{
				result = this.ATFEvadeTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 11:
			if(init && this.AIFSendMessage != null && this.AIFSendMessage(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.ATFSendMessage != null)
			{
				result = this.ATFSendMessage(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Decorator ids are dispatched exactly like action ids; only the slot fields differ.
		case 19:
			if(init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFDuration != null)
			{
				result = this.DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 30:
			if(init && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFWhileTargetNotInRange != null)
			{
				result = this.DTFWhileTargetNotInRange(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26:
			if(init && this.DIFWhileNotHealth != null && this.DIFWhileNotHealth(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFWhileNotHealth != null)
			{
				result = this.DTFWhileNotHealth(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 23:
			if(init && this.DIFWhileHealth != null && this.DIFWhileHealth(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFWhileHealth != null)
			{
				result = this.DTFWhileHealth(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 27:
			if(init && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFWhileTargetInRange != null)
			{
				result = this.DTFWhileTargetInRange(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 21:
			if(init && this.DIFWhileAlive != null && this.DIFWhileAlive(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFWhileAlive != null)
			{
				result = this.DTFWhileAlive(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 25:
			if(init && this.DIFWhileNotCreative != null && this.DIFWhileNotCreative(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFWhileNotCreative != null)
			{
				result = this.DTFWhileNotCreative(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 29:
			if(init && this.DIFWhileTargetIsPlayer != null && this.DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFWhileTargetIsPlayer != null)
			{
				result = this.DTFWhileTargetIsPlayer(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24:
			if(init && this.DIFWhileNotAngry != null && this.DIFWhileNotAngry(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFWhileNotAngry != null)
			{
				result = this.DTFWhileNotAngry(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 22:
			if(init && this.DIFWhileAngry != null && this.DIFWhileAngry(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFWhileAngry != null)
			{
				result = this.DTFWhileAngry(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 28:
			if(init && this.DIFWhileTargetIsMob != null && this.DIFWhileTargetIsMob(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(this.DTFWhileTargetIsMob != null)
			{
				result = this.DTFWhileTargetIsMob(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An id with no slot is logged and fails without reaching the agent, unlike ResetAgent,
		// which passes unknown ids on to the agent's Reset.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		
		// activeID returns to -1 after every dispatch, so ActiveID reads -1 whenever no action or
		// decorator is being ticked.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		
		return result;
	}
	
	/// <summary>
	/// Resets one action or decorator by id: a registered reset forward replaces the agent's Reset
	/// entirely, otherwise the agent exposed by sender is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// Store params in public variables
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		
		// ResetAgent active Action/Decorator
		switch (id)
		{
		case 13:
			// This early return clears activeID only; the string and float parameters stored above
			// stay in place until the next dispatch overwrites them.
			if(this.ARFStop != null)
			{
				this.ARFStop(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 12:
			if(this.ARFStartAnimation != null)
			{
				this.ARFStartAnimation(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 16:
			if(this.ARFWait != null)
			{
				this.ARFWait(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 17:
			if(this.ARFWalkRandomDir != null)
			{
				this.ARFWalkRandomDir(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 8:
			if(this.ARFLookAtTarget != null)
			{
				this.ARFLookAtTarget(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 6:
			if(this.ARFDieEffect != null)
			{
				this.ARFDieEffect(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 9:
			if(this.ARFNotifyDeath != null)
			{
				this.ARFNotifyDeath(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 1:
			if(this.ARFAdjustExperience != null)
			{
				this.ARFAdjustExperience(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 5:
			if(this.ARFDestroy != null)
			{
				this.ARFDestroy(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 3:
			if(this.ARFAttack != null)
			{
				this.ARFAttack(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 10:
			if(this.ARFSeekTarget != null)
			{
				this.ARFSeekTarget(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 7:
			if(this.ARFEvadeTarget != null)
			{
				this.ARFEvadeTarget(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 11:
			if(this.ARFSendMessage != null)
			{
				this.ARFSendMessage(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 19:
			if(this.DRFDuration != null)
			{
				this.DRFDuration(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 30:
			if(this.DRFWhileTargetNotInRange != null)
			{
				this.DRFWhileTargetNotInRange(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 26:
			if(this.DRFWhileNotHealth != null)
			{
				this.DRFWhileNotHealth(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 23:
			if(this.DRFWhileHealth != null)
			{
				this.DRFWhileHealth(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 27:
			if(this.DRFWhileTargetInRange != null)
			{
				this.DRFWhileTargetInRange(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 21:
			if(this.DRFWhileAlive != null)
			{
				this.DRFWhileAlive(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 25:
			if(this.DRFWhileNotCreative != null)
			{
				this.DRFWhileNotCreative(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 29:
			if(this.DRFWhileTargetIsPlayer != null)
			{
				this.DRFWhileTargetIsPlayer(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 24:
			if(this.DRFWhileNotAngry != null)
			{
				this.DRFWhileNotAngry(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 22:
			if(this.DRFWhileAngry != null)
			{
				this.DRFWhileAngry(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 28:
			if(this.DRFWhileTargetIsMob != null)
			{
				this.DRFWhileTargetIsMob(sender);
				this.activeID = -1;
				return;
			}
			break;
		}

		// Reached when the id has no reset forward, including ids not in the switch, which are not
		// logged.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Stores the init delegate for an id and returns true, or returns false for any id outside the
	/// 24 known ones. Passing null empties the slot, after which TickAgent skips the init step for
	/// that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 13: this.AIFStop = init; break;
		case 12: this.AIFStartAnimation = init; break;
		case 16: this.AIFWait = init; break;
		case 17: this.AIFWalkRandomDir = init; break;
		case 8: this.AIFLookAtTarget = init; break;
		case 6: this.AIFDieEffect = init; break;
		case 9: this.AIFNotifyDeath = init; break;
		case 1: this.AIFAdjustExperience = init; break;
		case 5: this.AIFDestroy = init; break;
		case 3: this.AIFAttack = init; break;
		case 10: this.AIFSeekTarget = init; break;
		case 7: this.AIFEvadeTarget = init; break;
		case 11: this.AIFSendMessage = init; break;
		case 19: this.DIFDuration = init; break;
		case 30: this.DIFWhileTargetNotInRange = init; break;
		case 26: this.DIFWhileNotHealth = init; break;
		case 23: this.DIFWhileHealth = init; break;
		case 27: this.DIFWhileTargetInRange = init; break;
		case 21: this.DIFWhileAlive = init; break;
		case 25: this.DIFWhileNotCreative = init; break;
		case 29: this.DIFWhileTargetIsPlayer = init; break;
		case 24: this.DIFWhileNotAngry = init; break;
		case 22: this.DIFWhileAngry = init; break;
		case 28: this.DIFWhileTargetIsMob = init; break;
		default : return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Same id table as SetInitForward; a null tick delegate makes TickAgent fall back to the
	/// agent's Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 13: this.ATFStop = tick; break;
		case 12: this.ATFStartAnimation = tick; break;
		case 16: this.ATFWait = tick; break;
		case 17: this.ATFWalkRandomDir = tick; break;
		case 8: this.ATFLookAtTarget = tick; break;
		case 6: this.ATFDieEffect = tick; break;
		case 9: this.ATFNotifyDeath = tick; break;
		case 1: this.ATFAdjustExperience = tick; break;
		case 5: this.ATFDestroy = tick; break;
		case 3: this.ATFAttack = tick; break;
		case 10: this.ATFSeekTarget = tick; break;
		case 7: this.ATFEvadeTarget = tick; break;
		case 11: this.ATFSendMessage = tick; break;
		case 19: this.DTFDuration = tick; break;
		case 30: this.DTFWhileTargetNotInRange = tick; break;
		case 26: this.DTFWhileNotHealth = tick; break;
		case 23: this.DTFWhileHealth = tick; break;
		case 27: this.DTFWhileTargetInRange = tick; break;
		case 21: this.DTFWhileAlive = tick; break;
		case 25: this.DTFWhileNotCreative = tick; break;
		case 29: this.DTFWhileTargetIsPlayer = tick; break;
		case 24: this.DTFWhileNotAngry = tick; break;
		case 22: this.DTFWhileAngry = tick; break;
		case 28: this.DTFWhileTargetIsMob = tick; break;
		default : return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Same id table again; a null reset delegate makes ResetAgent fall back to the agent's Reset
	/// for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 13: this.ARFStop = reset; break;
		case 12: this.ARFStartAnimation = reset; break;
		case 16: this.ARFWait = reset; break;
		case 17: this.ARFWalkRandomDir = reset; break;
		case 8: this.ARFLookAtTarget = reset; break;
		case 6: this.ARFDieEffect = reset; break;
		case 9: this.ARFNotifyDeath = reset; break;
		case 1: this.ARFAdjustExperience = reset; break;
		case 5: this.ARFDestroy = reset; break;
		case 3: this.ARFAttack = reset; break;
		case 10: this.ARFSeekTarget = reset; break;
		case 7: this.ARFEvadeTarget = reset; break;
		case 11: this.ARFSendMessage = reset; break;
		case 19: this.DRFDuration = reset; break;
		case 30: this.DRFWhileTargetNotInRange = reset; break;
		case 26: this.DRFWhileNotHealth = reset; break;
		case 23: this.DRFWhileHealth = reset; break;
		case 27: this.DRFWhileTargetInRange = reset; break;
		case 21: this.DRFWhileAlive = reset; break;
		case 25: this.DRFWhileNotCreative = reset; break;
		case 29: this.DRFWhileTargetIsPlayer = reset; break;
		case 24: this.DRFWhileNotAngry = reset; break;
		case 22: this.DRFWhileAngry = reset; break;
		case 28: this.DRFWhileTargetIsMob = reset; break;
		default : return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Hands each of the 24 dispatch ids to the three-argument ReflectForwards overload together
	/// with a name ending in Action or Decorator; a null target does nothing. The ids here have to
	/// stay in step with the three Set*Forward switches.
	/// </summary>
	public override void ReflectForwards(object target)
	{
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
	/// Passes all 72 slots by reference to Resources.ClearDelegate with the same target, so the
	/// helper can overwrite each field in place.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref this.AIFStop, target);
		Resources.ClearDelegate(ref this.ATFStop, target);
		Resources.ClearDelegate(ref this.ARFStop, target);
		Resources.ClearDelegate(ref this.AIFStartAnimation, target);
		Resources.ClearDelegate(ref this.ATFStartAnimation, target);
		Resources.ClearDelegate(ref this.ARFStartAnimation, target);
		Resources.ClearDelegate(ref this.AIFWait, target);
		Resources.ClearDelegate(ref this.ATFWait, target);
		Resources.ClearDelegate(ref this.ARFWait, target);
		Resources.ClearDelegate(ref this.AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref this.ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref this.ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref this.AIFLookAtTarget, target);
		Resources.ClearDelegate(ref this.ATFLookAtTarget, target);
		Resources.ClearDelegate(ref this.ARFLookAtTarget, target);
		Resources.ClearDelegate(ref this.AIFDieEffect, target);
		Resources.ClearDelegate(ref this.ATFDieEffect, target);
		Resources.ClearDelegate(ref this.ARFDieEffect, target);
		Resources.ClearDelegate(ref this.AIFNotifyDeath, target);
		Resources.ClearDelegate(ref this.ATFNotifyDeath, target);
		Resources.ClearDelegate(ref this.ARFNotifyDeath, target);
		Resources.ClearDelegate(ref this.AIFAdjustExperience, target);
		Resources.ClearDelegate(ref this.ATFAdjustExperience, target);
		Resources.ClearDelegate(ref this.ARFAdjustExperience, target);
		Resources.ClearDelegate(ref this.AIFDestroy, target);
		Resources.ClearDelegate(ref this.ATFDestroy, target);
		Resources.ClearDelegate(ref this.ARFDestroy, target);
		Resources.ClearDelegate(ref this.AIFAttack, target);
		Resources.ClearDelegate(ref this.ATFAttack, target);
		Resources.ClearDelegate(ref this.ARFAttack, target);
		Resources.ClearDelegate(ref this.AIFSeekTarget, target);
		Resources.ClearDelegate(ref this.ATFSeekTarget, target);
		Resources.ClearDelegate(ref this.ARFSeekTarget, target);
		Resources.ClearDelegate(ref this.AIFEvadeTarget, target);
		Resources.ClearDelegate(ref this.ATFEvadeTarget, target);
		Resources.ClearDelegate(ref this.ARFEvadeTarget, target);
		Resources.ClearDelegate(ref this.AIFSendMessage, target);
		Resources.ClearDelegate(ref this.ATFSendMessage, target);
		Resources.ClearDelegate(ref this.ARFSendMessage, target);
		Resources.ClearDelegate(ref this.DIFDuration, target);
		Resources.ClearDelegate(ref this.DTFDuration, target);
		Resources.ClearDelegate(ref this.DRFDuration, target);
		Resources.ClearDelegate(ref this.DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref this.DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref this.DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref this.DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref this.DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref this.DRFWhileNotHealth, target);
		Resources.ClearDelegate(ref this.DIFWhileHealth, target);
		Resources.ClearDelegate(ref this.DTFWhileHealth, target);
		Resources.ClearDelegate(ref this.DRFWhileHealth, target);
		Resources.ClearDelegate(ref this.DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref this.DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref this.DRFWhileTargetInRange, target);
		Resources.ClearDelegate(ref this.DIFWhileAlive, target);
		Resources.ClearDelegate(ref this.DTFWhileAlive, target);
		Resources.ClearDelegate(ref this.DRFWhileAlive, target);
		Resources.ClearDelegate(ref this.DIFWhileNotCreative, target);
		Resources.ClearDelegate(ref this.DTFWhileNotCreative, target);
		Resources.ClearDelegate(ref this.DRFWhileNotCreative, target);
		Resources.ClearDelegate(ref this.DIFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref this.DTFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref this.DRFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref this.DIFWhileNotAngry, target);
		Resources.ClearDelegate(ref this.DTFWhileNotAngry, target);
		Resources.ClearDelegate(ref this.DRFWhileNotAngry, target);
		Resources.ClearDelegate(ref this.DIFWhileAngry, target);
		Resources.ClearDelegate(ref this.DTFWhileAngry, target);
		Resources.ClearDelegate(ref this.DRFWhileAngry, target);
		Resources.ClearDelegate(ref this.DIFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref this.DTFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref this.DRFWhileTargetIsMob, target);
	}
	
	/// <summary>
	/// Root sequence of two children, Tick18 then Tick17, advancing at most one child per call.
	/// Example: idx0 is 0 and Tick18 succeeds, so idx0 becomes 1 and Running is returned; on the
	/// next tick Tick17 succeeds, idx0 reaches 2, the node resets and returns Success. A Failure
	/// from either child resets the node and fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		this.rst0 = true;
		SetActiveComponent((int)(0)); // DecoratorRestrainer
		BehaveResult result0 = BehaveResult.Success;
		switch(idx0)
		{
		case 0:
			result0 = this.Tick18(sender); // WhileAliveDecorator
			break;
		case 1:
			result0 = this.Tick17(sender); // Root
			break;
		// A cursor outside 0..1 is treated as a finished sequence: the node resets and succeeds
		// without ticking a child.
		default:
			this.Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result0)
		{
		case BehaveResult.Success:
			idx0++;
			if(idx0 >= 2)
			{
				this.Reset0(sender);
				return BehaveResult.Success;
			}
			// Returning Running here, instead of ticking the next child at once, defers Tick17 to
			// the following tick.
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the children in order, Tick18 then Tick17; each child's own rst guard skips it if it
	/// never ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(this.rst0 == false) return;
		this.idx0 = 0;
		this.Reset18(sender);
		this.Reset17(sender);
		this.rst0 = false;
	}
	
	/// <summary>
	/// Sequence under the WhileAlive decorator: Tick2, the WhileNotCreative branch, then Tick16,
	/// the nested tree ref16, one child per call with the same cursor rules as Tick0.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		this.rst1 = true;
		SetActiveComponent((int)(1)); // NoComponent
		BehaveResult result1 = BehaveResult.Success;
		switch(idx1)
		{
		case 0:
			result1 = this.Tick2(sender); // WhileNotCreativeDecorator
			break;
		case 1:
			result1 = this.Tick16(sender); // Selector
			break;
		default:
			this.Reset1(sender);
			return BehaveResult.Success;
		}
		switch (result1)
		{
		case BehaveResult.Success:
			idx1++;
			if(idx1 >= 2)
			{
				this.Reset1(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset1(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset1(Tree sender)
	{
		if(this.rst1 == false) return;
		this.idx1 = 0;
		this.Reset2(sender);
		this.Reset16(sender);
		this.rst1 = false;
	}
	
	/// <summary>
	/// Decorator node. The decorator's dispatch result picks the mode: Success runs the child once
	/// and passes its finished result up; Failure resets the node and reports Success so the parent
	/// sequence moves on; anything else ticks the child and, if the child finishes, resets only the
	/// child so it starts over next tick while the node stays Running. init2 goes false whenever
	/// the node stays Running.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		SetActiveComponent((int)(2)); // WhileNotCreativeDecorator
		BehaveResult result2 = sender.TickAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileNotCreative), this.init2, sender, string.Empty, 0f);
		sender.LastTickedDecorator = (int)(BLBehaviourLibraryNPC.DecoratorType.WhileNotCreative);
		switch (result2)
		{
		case BehaveResult.Success:
			switch(this.Tick3(sender)) // Sequence
			{
			case BehaveResult.Success:
				this.Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset2(sender);
				return BehaveResult.Failure;
			}
			this.init2 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset2(sender);
			// A failing condition counts as completion of this branch, not as failure of the
			// parent.
			return BehaveResult.Success;
		default:
			switch(this.Tick3(sender)) // Sequence
			{
			case BehaveResult.Success:
				this.Reset3(sender);
				break;
			case BehaveResult.Failure:
				// Failure jumps to the Success case, so a finished child is reset the same way
				// either way.
				goto case BehaveResult.Success;
			}
			this.init2 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// The init flag is restored and the decorator reset is dispatched before the child is reset;
	/// the rst guard keeps a repeated call from dispatching ResetAgent twice.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if(this.rst2 == false) return;
		this.init2 = true;
		sender.ResetAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileNotCreative), sender, string.Empty, 0f);
		this.Reset3(sender);
		this.rst2 = false;
	}
	
	/// <summary>
	/// Unlike the other sequences here, a successful first child leads straight into the second
	/// child within the same call.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		this.rst3 = true;
		SetActiveComponent((int)(3)); // Sequence
		BehaveResult result3 = BehaveResult.Success;
		switch(idx3)
		{
		case 0:
			result3 = this.Tick4(sender); // WhileTargetIsPlayerDecorator
			break;
		case 1:
			result3 = this.Tick14(sender); // WhileTargetIsMobDecorator
			break;
		default:
			this.Reset3(sender);
			return BehaveResult.Success;
		}
		switch (result3)
		{
		case BehaveResult.Success:
			idx3++;
			if(idx3 >= 2)
			{
				this.Reset3(sender);
				return BehaveResult.Success;
			}
			// Example: idx3 is 0 and Tick4 succeeds; idx3 becomes 1 and idx3 - 1 is 0, so Tick3
			// recurses and ticks Tick14 now. If Tick14 also succeeds, idx3 reaches 2 and the node
			// resets and succeeds in one call; if it runs, Running is returned with idx3 left at
			// 1. Only idx3 - 1 == 0 recurses, so this nests one level at most.
			switch(idx3 - 1)
			{
			case 0:
				return this.Tick3(sender); // Sequence
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset3(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset3(Tree sender)
	{
		if(this.rst3 == false) return;
		this.idx3 = 0;
		this.Reset4(sender);
		this.Reset14(sender);
		this.rst3 = false;
	}
	
	/// <summary>
	/// Decorator node with the same three modes as Tick2, guarding the Tick5 sequence with the
	/// WhileTargetIsPlayer decorator; first child of Tick3.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		this.rst4 = true;
		SetActiveComponent((int)(4)); // WhileTargetIsPlayerDecorator
		BehaveResult result4 = sender.TickAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayer), this.init4, sender, string.Empty, 0f);
		sender.LastTickedDecorator = (int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayer);
		switch (result4)
		{
		case BehaveResult.Success:
			switch(this.Tick5(sender)) // Sequence_2
			{
			case BehaveResult.Success:
				this.Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset4(sender);
				return BehaveResult.Failure;
			}
			this.init4 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset4(sender);
			return BehaveResult.Success;
		default:
			switch(this.Tick5(sender)) // Sequence_2
			{
			case BehaveResult.Success:
				this.Reset5(sender);
				break;
			case BehaveResult.Failure:
				goto case BehaveResult.Success;
			}
			this.init4 = false;
			return BehaveResult.Running;
		}
	}
	
	private void Reset4(Tree sender)
	{
		if(this.rst4 == false) return;
		this.init4 = true;
		sender.ResetAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayer), sender, string.Empty, 0f);
		this.Reset5(sender);
		this.rst4 = false;
	}
	
	/// <summary>
	/// Three-child sequence: Tick6, then the SendMessage action Tick12, then Tick19. Each success
	/// advances idx5 by one and returns Running, so a full pass takes at least three calls; idx5
	/// reaching 3 resets the node and succeeds.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		this.rst5 = true;
		SetActiveComponent((int)(5)); // Sequence_2
		BehaveResult result5 = BehaveResult.Success;
		switch(idx5)
		{
		case 0:
			result5 = this.Tick6(sender); // WhileNotAngryDecorator_2
			break;
		case 1:
			result5 = this.Tick12(sender); // SendMessageAction
			break;
		case 2:
			result5 = this.Tick19(sender); // WhileAngryDecorator
			break;
		default:
			this.Reset5(sender);
			return BehaveResult.Success;
		}
		switch (result5)
		{
		case BehaveResult.Success:
			idx5++;
			if(idx5 >= 3)
			{
				this.Reset5(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset5(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets all three children in sequence order; children that never ran are skipped by their
	/// own guards.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if(this.rst5 == false) return;
		this.idx5 = 0;
		this.Reset6(sender);
		this.Reset12(sender);
		this.Reset19(sender);
		this.rst5 = false;
	}
	
	/// <summary>
	/// Same decorator modes as Tick2 around the Tick7 sequence, dispatched as WhileNotAngry; first
	/// child of Tick5.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		this.rst6 = true;
		SetActiveComponent((int)(6)); // WhileNotAngryDecorator_2
		BehaveResult result6 = sender.TickAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileNotAngry), this.init6, sender, string.Empty, 0f);
		sender.LastTickedDecorator = (int)(BLBehaviourLibraryNPC.DecoratorType.WhileNotAngry);
		switch (result6)
		{
		case BehaveResult.Success:
			switch(this.Tick7(sender)) // Sequence_3
			{
			case BehaveResult.Success:
				this.Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset6(sender);
				return BehaveResult.Failure;
			}
			this.init6 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset6(sender);
			return BehaveResult.Success;
		default:
			switch(this.Tick7(sender)) // Sequence_3
			{
			case BehaveResult.Success:
				this.Reset7(sender);
				break;
			case BehaveResult.Failure:
				goto case BehaveResult.Success;
			}
			this.init6 = false;
			return BehaveResult.Running;
		}
	}
	
	private void Reset6(Tree sender)
	{
		if(this.rst6 == false) return;
		this.init6 = true;
		sender.ResetAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileNotAngry), sender, string.Empty, 0f);
		this.Reset7(sender);
		this.rst6 = false;
	}
	
	/// <summary>
	/// Two-child sequence, Tick8 then Tick10, advancing one child per call like Tick0.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		this.rst7 = true;
		SetActiveComponent((int)(7)); // Sequence_3
		BehaveResult result7 = BehaveResult.Success;
		switch(idx7)
		{
		case 0:
			result7 = this.Tick8(sender); // WhileTargetNotInRangeDecorator
			break;
		case 1:
			result7 = this.Tick10(sender); // WhileTargetInRangeDecorator
			break;
		default:
			this.Reset7(sender);
			return BehaveResult.Success;
		}
		switch (result7)
		{
		case BehaveResult.Success:
			idx7++;
			if(idx7 >= 2)
			{
				this.Reset7(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset7(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset7(Tree sender)
	{
		if(this.rst7 == false) return;
		this.idx7 = 0;
		this.Reset8(sender);
		this.Reset10(sender);
		this.rst7 = false;
	}
	
	/// <summary>
	/// Decorator dispatched with 3f as its float parameter, which its forward can read through
	/// ActiveFloatParameter; Reset8 passes the same value to ResetAgent. Otherwise it follows the
	/// Tick2 modes around Tick9.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		this.rst8 = true;
		SetActiveComponent((int)(8)); // WhileTargetNotInRangeDecorator
		BehaveResult result8 = sender.TickAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange), this.init8, sender, string.Empty, 3f);
		sender.LastTickedDecorator = (int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange);
		switch (result8)
		{
		case BehaveResult.Success:
			switch(this.Tick9(sender)) // SeekTargetAction_2
			{
			case BehaveResult.Success:
				this.Reset8(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset8(sender);
				return BehaveResult.Failure;
			}
			this.init8 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset8(sender);
			return BehaveResult.Success;
		default:
			// While the decorator keeps returning Running, each finished run of ref9 is reset so
			// it starts over on the next tick.
			switch(this.Tick9(sender)) // SeekTargetAction_2
			{
			case BehaveResult.Success:
				this.Reset9(sender);
				break;
			case BehaveResult.Failure:
				goto case BehaveResult.Success;
			}
			this.init8 = false;
			return BehaveResult.Running;
		}
	}
	
	private void Reset8(Tree sender)
	{
		if(this.rst8 == false) return;
		this.init8 = true;
		sender.ResetAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange), sender, string.Empty, 3f);
		this.Reset9(sender);
		this.rst8 = false;
	}
	
	/// <summary>
	/// Ticks the nested tree ref9 with sender's agent and data and with sender itself as sender, so
	/// its actions dispatch through the same tree as this one's. Running leaves ref9 mid-run for
	/// the next tick; a finished result resets it here.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		this.rst9 = true;
		SetActiveComponent((int)(9)); // SeekTargetAction_2
		// TickRef BTBehaviourLibraryNPCT65.RootWrapper: SeekTargetAction
		BehaveResult result9 = this.ref9.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result9)
		{
		case BehaveResult.Success:
			this.Reset9(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			this.Reset9(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets ref9 with sender's current agent and data; the rst9 guard skips the call when ref9
	/// has not been ticked since its last reset.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if(this.rst9 == false) return;
		// ResetRef BTBehaviourLibraryNPCT65.RootWrapper: SeekTargetAction
		this.ref9.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		this.rst9 = false;
	}
	
	/// <summary>
	/// Same as Tick8 but dispatched as WhileTargetInRange, also with 3f, guarding the nested tree
	/// in Tick11; second child of Tick7.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		this.rst10 = true;
		SetActiveComponent((int)(10)); // WhileTargetInRangeDecorator
		BehaveResult result10 = sender.TickAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange), this.init10, sender, string.Empty, 3f);
		sender.LastTickedDecorator = (int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange);
		switch (result10)
		{
		case BehaveResult.Success:
			switch(this.Tick11(sender)) // Fallback
			{
			case BehaveResult.Success:
				this.Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset10(sender);
				return BehaveResult.Failure;
			}
			this.init10 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset10(sender);
			return BehaveResult.Success;
		default:
			switch(this.Tick11(sender)) // Fallback
			{
			case BehaveResult.Success:
				this.Reset11(sender);
				break;
			case BehaveResult.Failure:
				goto case BehaveResult.Success;
			}
			this.init10 = false;
			return BehaveResult.Running;
		}
	}
	
	private void Reset10(Tree sender)
	{
		if(this.rst10 == false) return;
		this.init10 = true;
		sender.ResetAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange), sender, string.Empty, 3f);
		this.Reset11(sender);
		this.rst10 = false;
	}

	/// <summary>
	/// Nested-tree node for ref11, following the Tick9 pattern.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		this.rst11 = true;
		SetActiveComponent((int)(11)); // Fallback
		// TickRef BTBehaviourLibraryNPCT64.RootWrapper: Fallback
		BehaveResult result = this.ref11.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
			this.Reset11(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			this.Reset11(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset11(Tree sender)
	{
		if(this.rst11 == false) return;
		// ResetRef BTBehaviourLibraryNPCT64.RootWrapper: Fallback
		this.ref11.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		this.rst11 = false;
	}
	
	/// <summary>
	/// Action leaf: dispatches SendMessage with the string parameter "ChangeNameColor", which its
	/// forward reads through ActiveStringParameter.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		this.rst12 = true;
		SetActiveComponent((int)(12)); // SendMessageAction
		BehaveResult result11 = sender.TickAgent((int)(BLBehaviourLibraryNPC.ActionType.SendMessage), this.init12, sender, "ChangeNameColor", 0f);
		sender.LastTickedAction = (int)(BLBehaviourLibraryNPC.ActionType.SendMessage);
		// init12 stays true unless the action returned Running, so the next call is an init call
		// whenever the previous one finished. Example: Running leaves init12 false and the
		// following call skips the init forward; Success or Failure restore it to true here and
		// again in Reset12.
		this.init12 = (result11 == BehaveResult.Running) ? false : true;

		if (result11 == BehaveResult.Success)
		{
			this.Reset12(sender);
			return BehaveResult.Success;
		}
		
		if (result11 == BehaveResult.Failure)
		{
			this.Reset12(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset12(Tree sender)
	{
		if(this.rst12 == false) return;
		this.init12 = true;
		// The reset carries the same string parameter as the tick.
		sender.ResetAgent((int)(BLBehaviourLibraryNPC.ActionType.SendMessage), sender, "ChangeNameColor", 0f);
		this.rst12 = false;
	}
	
	/// <summary>
	/// Nested-tree node for ref13, reached only as the child of the WhileAngry decorator in Tick19.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		this.rst13 = true;
		SetActiveComponent((int)(13)); // WhileTargetIsMobDecorator
		// TickRef BTBehaviourLibraryNPCT59.RootWrapper: WhileTargetIsMobDecorator
		BehaveResult result = this.ref13.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
			this.Reset13(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			this.Reset13(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset13(Tree sender)
	{
		if(this.rst13 == false) return;
		// ResetRef BTBehaviourLibraryNPCT59.RootWrapper: WhileTargetIsMobDecorator
		this.ref13.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		this.rst13 = false;
	}
	
	/// <summary>
	/// Decorator node dispatched as WhileTargetIsMob around the nested tree in Tick15, using the
	/// Tick2 modes; second child of the Tick3 sequence.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		this.rst14 = true;
		SetActiveComponent((int)(14)); // WhileTargetIsMobDecorator
		BehaveResult result12 = sender.TickAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMob), this.init14, sender, string.Empty, 0f);
		sender.LastTickedDecorator = (int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMob);
		switch (result12)
		{
		case BehaveResult.Success:
			switch(this.Tick15(sender)) // MeleeAttackAction
			{
			case BehaveResult.Success:
				this.Reset14(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset14(sender);
				return BehaveResult.Failure;
			}
			this.init14 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset14(sender);
			return BehaveResult.Success;
		default:
			switch(this.Tick15(sender)) // MeleeAttackAction
			{
			case BehaveResult.Success:
				this.Reset15(sender);
				break;
			case BehaveResult.Failure:
				goto case BehaveResult.Success;
			}
			this.init14 = false;
			return BehaveResult.Running;
		}
	}
	
	private void Reset14(Tree sender)
	{
		if(this.rst14 == false) return;
		this.init14 = true;
		sender.ResetAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMob), sender, string.Empty, 0f);
		this.Reset15(sender);
		this.rst14 = false;
	}
	
	/// <summary>
	/// Nested-tree node for ref15; ref15 is a separate instance from ref13, so this branch and the
	/// one under Tick19 keep separate progress.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		this.rst15 = true;
		SetActiveComponent((int)(15)); // MeleeAttackAction
		// TickRef BTBehaviourLibraryNPCT59.RootWrapper: MeleeAttackAction
		BehaveResult result = this.ref15.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
			this.Reset15(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			this.Reset15(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset15(Tree sender)
	{
		if(this.rst15 == false) return;
		// ResetRef BTBehaviourLibraryNPCT59.RootWrapper: MeleeAttackAction
		this.ref15.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		this.rst15 = false;
	}
	
	/// <summary>
	/// Nested-tree node for ref16, the second child of Tick1, reached only after the
	/// WhileNotCreative branch has succeeded.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		this.rst16 = true;
		SetActiveComponent((int)(16)); // Selector
		// TickRef BTBehaviourLibraryNPCT65.RootWrapper: Selector
		BehaveResult result = this.ref16.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
			this.Reset16(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			this.Reset16(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset16(Tree sender)
	{
		if(this.rst16 == false) return;
		// ResetRef BTBehaviourLibraryNPCT65.RootWrapper: Selector
		this.ref16.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		this.rst16 = false;
	}
	
	/// <summary>
	/// Nested-tree node for ref17, the second child of the root sequence, reached only after Tick18
	/// has succeeded.
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		this.rst17 = true;
		SetActiveComponent((int)(17)); // WhileTargetIsPlayerDecorator_2
		// TickRef BTBehaviourLibraryNPCT62.RootWrapper: WhileTargetIsPlayerDecorator_2
		BehaveResult result = this.ref17.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
			this.Reset17(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			this.Reset17(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset17(Tree sender)
	{
		if(this.rst17 == false) return;
		// ResetRef BTBehaviourLibraryNPCT62.RootWrapper: WhileTargetIsPlayerDecorator_2
		this.ref17.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		this.rst17 = false;
	}
	
	/// <summary>
	/// Outermost decorator, dispatched as WhileAlive, wrapping Tick1 with the Tick2 modes. Because
	/// a Failure from the decorator yields Success, the root then moves on to Tick17 on its next
	/// call.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		this.rst18 = true;
		SetActiveComponent((int)(18)); // WhileAliveDecorator
		BehaveResult result13 = sender.TickAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileAlive), this.init18, sender, string.Empty, 0f);
		sender.LastTickedDecorator = (int)(BLBehaviourLibraryNPC.DecoratorType.WhileAlive);
		switch (result13)
		{
		case BehaveResult.Success:
			switch(this.Tick1(sender))
			{
			case BehaveResult.Success:
				this.Reset18(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset18(sender);
				return BehaveResult.Failure;
			}
			this.init18 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset18(sender);
			return BehaveResult.Success;
		default:
			// Unlike the Success branch, a finished Tick1 here does not end this node; Reset1
			// restarts it, and the node stays Running for as long as the decorator does.
			switch(this.Tick1(sender))
			{
			case BehaveResult.Success:
				this.Reset1(sender);
				break;
			case BehaveResult.Failure:
				goto case BehaveResult.Success;
			}
			this.init18 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Restores init18, dispatches the WhileAlive reset, then cascades into Tick1's subtree through
	/// Reset1.
	/// </summary>
	private void Reset18(Tree sender)
	{
		if(this.rst18 == false) return;
		this.init18 = true;
		sender.ResetAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileAlive), sender, string.Empty, 0f);
		this.Reset1(sender);
		this.rst18 = false;
	}
	
	/// <summary>
	/// Decorator dispatched as WhileAngry around Tick13 with the Tick2 modes; third and last child
	/// of the Tick5 sequence, so its completion completes Tick5.
	/// </summary>
	private BehaveResult Tick19(Tree sender)
	{
		this.rst19 = true;
		SetActiveComponent((int)(19)); // WhileAngryDecorator
		BehaveResult result14 = sender.TickAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileAngry), this.init19, sender, string.Empty, 0f);
		sender.LastTickedDecorator = (int)(BLBehaviourLibraryNPC.DecoratorType.WhileAngry);
		switch (result14)
		{
		case BehaveResult.Success:
			switch(this.Tick13(sender)) // WhileTargetIsMobDecorator
			{
			case BehaveResult.Success:
				this.Reset19(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset19(sender);
				return BehaveResult.Failure;
			}
			this.init19 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset19(sender);
			return BehaveResult.Success;
		default:
			switch(this.Tick13(sender)) // WhileTargetIsMobDecorator
			{
			case BehaveResult.Success:
				this.Reset13(sender);
				break;
			case BehaveResult.Failure:
				goto case BehaveResult.Success;
			}
			this.init19 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Restores init19, dispatches the WhileAngry reset, then resets ref13 through Reset13.
	/// </summary>
	private void Reset19(Tree sender)
	{
		if(this.rst19 == false) return;
		this.init19 = true;
		sender.ResetAgent((int)(BLBehaviourLibraryNPC.DecoratorType.WhileAngry), sender, string.Empty, 0f);
		this.Reset13(sender);
		this.rst19 = false;
	}
}

/*
 * Runs a fixed behaviour tree for an NPC. A top-level sequence first ticks a Stop action, then a
 * priority choice that plays one of four AnimateWizard variants named by a string parameter, then
 * an Attack action. The public Tick and Reset wrap private TickN/ResetN node methods. Each leaf
 * node routes through sender.TickAgent and sender.ResetAgent, which use the init, tick and reset
 * delegates stored by the Set*Forward methods or by reflection, and fall back to the agent's own
 * Tick and Reset. Per-node state (child indices, init flags, rst flags) lives in fields and
 * persists between calls, so a Running node resumes on the next tick, and a Reset requested during
 * a tick is deferred until the tick returns.
 */
using Behave.Runtime;
using System;
 
public class BTBehaviourLibraryNPCT51 : Tree
{
	/// <summary>
	/// Id of the node being evaluated, 0 to 7 matching the TickN method that set it; -1 until the
	/// first tick.
	/// </summary>
	private Int32 activeComponent = -1;
	/// <summary>
	/// Action id and parameters of the current TickAgent or ResetAgent call; afterwards they return
	/// to -1, empty and zero.
	/// </summary>
	private Int32 activeID = -1;
	private Single activeFloatParameter;
	private String activeStringParameter = String.Empty;
	/// <summary>
	/// Agent and data are non-null only while Tick or Reset is running, and both are cleared before
	/// those methods return.
	/// </summary>
	private IAgent activeAgent;
	private Object activeData;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private Tree activeReferenceTree;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	private Single lastTickTime;
	/// <summary>
	/// Holds whichever of the last action id or decorator id was written most recently, since both
	/// setters overwrite it.
	/// </summary>
	private Int32 lastTicked;
	/// <summary>
	/// True for the whole of Tick; Reset checks it and defers itself through resetRequest.
	/// </summary>
	private Boolean tickActive;
	private Boolean resetRequest;
	/// <summary>
	/// The init argument of the current TickAgent call.
	/// </summary>
	private Boolean init;
	/// <summary>
	/// init1 to init7 are true when the next tick of leaf node N is its first since a reset, and
	/// drop to false while that node keeps returning Running.
	/// </summary>
	private Boolean init1 = true;
	private Boolean init2 = true;
	private Boolean init3 = true;
	private Boolean init4 = true;
	private Boolean init5 = true;
	private Boolean init6 = true;
	private Boolean init7 = true;
	/// <summary>
	/// Init, tick and reset delegates for each of the three actions; a null delegate means
	/// TickAgent and ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFAnimateWizard;
	private TickForward ATFAnimateWizard;
	private ResetForward ARFAnimateWizard;
	/// <summary>
	/// Position in the top-level sequence: 0 Stop, 1 priority choice, 2 Attack.
	/// </summary>
	private Int32 idx0;
	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN, so a reset only reaches nodes
	/// entered since the last one and ResetAgent is not sent for leaves that never ran.
	/// </summary>
	private Boolean rst0;
	private Boolean rst1;
	/// <summary>
	/// Branch chosen by node 2: values 3 to 6 select Tick3 to Tick6, and 0 after a reset.
	/// </summary>
	private Int32 idx2;
	private Boolean rst2;
	private Boolean rst3;
	private Boolean rst4;
	private Boolean rst5;
	private Boolean rst6;
	private Boolean rst7;
	
	/// <summary>
	/// Only initialises the runtime; no agent is bound and no delegates are reflected.
	/// </summary>
	internal BTBehaviourLibraryNPCT51()
	{
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Binds the agent and, when reflectAgent is true, fills the action delegates from it by name
	/// through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT51(IAgent agent, Boolean reflectAgent)
	{
		Behave.Runtime.Core.Init();
		this.Init(agent);
		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Defaults to reflecting delegates from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT51(IAgent agent)
		: this(agent, true)
	{
	}
	
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}
	
	public override Boolean TickActive
	{
		get { return this.tickActive; }
	}
	
	public override Int32 ActiveContext
	{
		get { return (Int32)this.activeContext; }
		set { this.activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}
	
	public override Single Frequency
	{
		get { return 1.0f; }
	}
	
	public override Int32 ActiveID
	{
		get { return this.activeID; }
	}
	
	public override String ActiveStringParameter
	{
		get { return this.activeStringParameter; }
	}
	
	public override Single ActiveFloatParameter
	{
		get { return this.activeFloatParameter; }
	}
	
	public override IAgent ActiveAgent
	{
		get { return this.activeAgent; }
	}
	
	public override Object ActiveData
	{
		get { return this.activeData; }
	}
	
	public override Int32 LastTicked
	{
		get { return this.lastTicked; }
	}
	
	public override Int32 LastTickedAction
	{
		get
		{
			return (Int32)this.lastTickedAction;
		}
		// Writing an action also overwrites lastTicked, so LastTicked reports this value until a
		// decorator is written.
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			this.lastTicked = (Int32)this.lastTickedAction;
		}
	}
	
	public override Int32 LastTickedDecorator
	{
		get
		{
			return (Int32)this.lastTickedDecorator;
		}
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			this.lastTicked = (Int32)this.lastTickedDecorator;
		}
	}
	
	public override Single LastTickTime
	{
		get { return this.lastTickTime; }
	}
	
	public override String Name
	{
		get { return "NPC/ShipShadowHunterAttack"; }
	}

	public override String ToString()
	{
		return this.Name;
	}
	
	public override Int32 ActiveComponent
	{
		get { return this.activeComponent; }
	}
	
	public override Boolean TickInit
	{
		get { return this.init; }
	}
	
	public override Tree ActiveReferenceTree
	{
		get { return this.activeReferenceTree; }
	}
	
	public override Int32 DataSize
	{
		get { return 63; }
	}
	
	public override Boolean DebugAvailable
	{
		get { return false; }
	}
	
	public override Byte[] AssetData
	{
		get { return null; }
	}
	
	/// <summary>
	/// Always reports plugged, and assignments are ignored.
	/// </summary>
	public override Boolean Plugged
	{
		get
		{
			return true;
		}
		set
		{
		}
	}

	/// <summary>
	/// Called by each node as it is ticked; clearing the reference tree leaves ActiveReferenceTree
	/// null while a node of this tree is active.
	/// </summary>
	private void SetActiveComponent(Int32 id)
	{
		this.activeComponent = id;
		this.activeReferenceTree = null;
	}
	
	/// <summary>
	/// Agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs. A Reset
	/// called from within the tick, for example by a delegate, only sets resetRequest. It is
	/// carried out here after tickActive is cleared, so node state is not torn down mid-evaluation,
	/// and the result computed before the reset is still returned.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, Object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;
		BehaveResult result = this.Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		if (this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, Object data)
	{
		// If a tick is in progress, only the request is recorded; Tick performs it when it
		// finishes.
		if (this.tickActive)
		{
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		this.Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// Reset0 does nothing unless the top sequence was ticked since its last reset, but these
		// ids and the context are cleared in either case.
		this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches a leaf's action id to its delegates. When init is true and an init delegate
	/// exists, a Failure from it ends the call; any other result falls through to the tick delegate
	/// in the same call. Without a tick delegate, the agent's own Tick runs. Example: ticking
	/// Attack with init true, AIFAttack returning Running and ATFAttack null calls
	/// sender.ActiveAgent.Tick. Parameters are visible through the Active* properties only during
	/// the call.
	/// </summary>
	public override BehaveResult TickAgent(Int32 id, Boolean init, Tree sender, String stringParameter, Single floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
		case (Int32)BLBehaviourLibraryNPC.ActionType.Stop:
			if (init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (this.ATFStop != null)
			{
				result = this.ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (Int32)BLBehaviourLibraryNPC.ActionType.Attack:
			if (init && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (this.ATFAttack != null)
			{
				result = this.ATFAttack(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard:
			if (init && this.AIFAnimateWizard != null && this.AIFAnimateWizard(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (this.ATFAnimateWizard != null)
			{
				result = this.ATFAnimateWizard(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Ids outside the three actions are logged and fail.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0.0f;
		return result;
	}
	
	/// <summary>
	/// A stored reset delegate replaces the agent's Reset; otherwise, including for unknown ids,
	/// the agent's Reset is called.
	/// </summary>
	public override void ResetAgent(Int32 id, Tree sender, String stringParameter, Single floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
		case (Int32)BLBehaviourLibraryNPC.ActionType.Stop:
			if (this.ARFStop != null)
			{
				this.ARFStop(sender);
				this.activeID = -1;
				return;
			}
			else
			{
				sender.ActiveAgent.Reset(sender);
			}
			break;
		case (Int32)BLBehaviourLibraryNPC.ActionType.Attack:
			if (this.ARFAttack != null)
			{
				this.ARFAttack(sender);
				this.activeID = -1;
				return;
			}
			else
			{
				sender.ActiveAgent.Reset(sender);
			}
			break;
		case (Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard:
			if (this.ARFAnimateWizard != null)
			{
				this.ARFAnimateWizard(sender);
				this.activeID = -1;
				return;
			}
			else
			{
				sender.ActiveAgent.Reset(sender);
			}
			break;
		default:
			sender.ActiveAgent.Reset(sender);
			break;
		}
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0.0f;
	}
	
	/// <summary>
	/// Returns false and stores nothing for ids other than Stop, Attack and AnimateWizard. Passing
	/// null removes the delegate, so TickAgent skips the init step.
	/// </summary>
	public override Boolean SetInitForward(Int32 id, TickForward init)
	{
		switch (id)
		{
		case (Int32)BLBehaviourLibraryNPC.ActionType.Stop:
			this.AIFStop = init;
			break;
		case (Int32)BLBehaviourLibraryNPC.ActionType.Attack:
			this.AIFAttack = init;
			break;
		case (Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard:
			this.AIFAnimateWizard = init;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id rules as SetInitForward; a stored tick delegate takes the place of the agent's Tick
	/// in TickAgent.
	/// </summary>
	public override Boolean SetTickForward(Int32 id, TickForward tick)
	{
		switch (id)
		{
		case (Int32)BLBehaviourLibraryNPC.ActionType.Stop:
			this.ATFStop = tick;
			break;
		case (Int32)BLBehaviourLibraryNPC.ActionType.Attack:
			this.ATFAttack = tick;
			break;
		case (Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard:
			this.ATFAnimateWizard = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id rules again; the stored delegate is used by ResetAgent.
	/// </summary>
	public override Boolean SetResetForward(Int32 id, ResetForward reset)
	{
		switch (id)
		{
		case (Int32)BLBehaviourLibraryNPC.ActionType.Stop:
			this.ARFStop = reset;
			break;
		case (Int32)BLBehaviourLibraryNPC.ActionType.Attack:
			this.ARFAttack = reset;
			break;
		case (Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard:
			this.ARFAnimateWizard = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Pairs each action id with a member name ending in Action and hands both, with the target, to
	/// the base class; a null target does nothing.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, (Int32)BLBehaviourLibraryNPC.ActionType.Stop, "StopAction");
			base.ReflectForwards(target, (Int32)BLBehaviourLibraryNPC.ActionType.Attack, "AttackAction");
			base.ReflectForwards(target, (Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard, "AnimateWizardAction");
		}
	}
	
	/// <summary>
	/// Passes each of the nine delegate fields by reference to Resources.ClearDelegate together
	/// with target.
	/// </summary>
	public override void ResetForwards(System.Object target)
	{
		Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref this.AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref this.ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref this.ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref this.AIFAnimateWizard, target);
		Resources.ClearDelegate<TickForward>(ref this.ATFAnimateWizard, target);
		Resources.ClearDelegate<ResetForward>(ref this.ARFAnimateWizard, target);
	}
	
	/// <summary>
	/// Sequence over Stop, the priority choice and Attack. A child's Success advances idx0; after
	/// the third child succeeds, the sequence resets and succeeds. When Stop succeeds, the priority
	/// choice is ticked straight away in the same tick; when the priority choice succeeds, Running
	/// is returned, so Attack starts on the next tick. Any Failure resets the whole sequence and
	/// fails. Trace: Stop succeeds (idx0 0→1, recurse) and the branch runs, giving Running; later
	/// the branch succeeds (1→2), giving Running; Attack succeeds (2→3), so Reset0 runs and Success
	/// is returned.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		this.SetActiveComponent(0);
		BehaveResult result;
		if (this.idx0 == 0) result = Tick1(sender);
		else if (this.idx0 == 1) result = Tick2(sender);
		else if (this.idx0 == 2) result = Tick7(sender);

		else
		{
			// An idx0 outside 0 to 2 resets the sequence and counts as success.
			this.Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			this.idx0 += 1;
			if (this.idx0 >= 3)
			{
				this.Reset0(sender);
				return BehaveResult.Success;
			}
			if (idx0 - 1 == 0) return Tick0(sender);
			if (idx0 - 1 == 2) return Tick0(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets all three children; each child's own rst flag limits which of them actually reset.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset2(sender);
		this.Reset7(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Leaf for Stop. The init flag passed on is true only on the first tick after a reset and
	/// stays false while the action keeps returning Running. Success or Failure resets the leaf,
	/// which sends ResetAgent and rearms init. Tick3 to Tick7 follow the same pattern with other
	/// ids and string parameters.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		this.SetActiveComponent(1);
		BehaveResult result = sender.TickAgent((Int32)BLBehaviourLibraryNPC.ActionType.Stop, this.init1, sender, String.Empty, 0.000000f);
		sender.LastTickedAction = (Int32)BLBehaviourLibraryNPC.ActionType.Stop;
		init1 = (result == BehaveResult.Running ? false : true);
		if (result == BehaveResult.Success)
		{
			this.Reset1(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent((Int32)BLBehaviourLibraryNPC.ActionType.Stop, sender, String.Empty, 0.000000f);
		rst1 = false;
	}
	
	/// <summary>
	/// Picks a branch only when init2 is true, by asking the agent for a top priority over the
	/// fixed id array; PriorityOutput1 to 4 map to branches 3 to 6, and any other value fails
	/// without ticking a branch. While the chosen branch returns Running, init2 stays false, so
	/// later ticks resume that branch instead of choosing again. Success or Failure resets the
	/// node, so the next entry chooses again.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		this.SetActiveComponent(2);
		if (init2)
		{
			BLBehaviourLibraryNPC.PriorityType priorityType = (BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new Int32[] { 0, 1, 2, 3, 0, 1, 2, 3, 17, 18, 19, 20 });

			switch (priorityType)
			{
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
				this.idx2 = 3;
				break;
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
				this.idx2 = 4;
				break;
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3:
				this.idx2 = 5;
				break;
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput4:
				this.idx2 = 6;
				break;

			case BLBehaviourLibraryNPC.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		// Stays Failure if idx2 names no branch.
		BehaveResult result = BehaveResult.Failure;
		if (this.idx2 == 3)
		{
			result = Tick3(sender);
		}		
		else if (this.idx2 == 4)
		{
			result = Tick4(sender);
		}		
		else if (this.idx2 == 5)
		{
			result = Tick5(sender);
		}		
		else if (this.idx2 == 6)
		{
			result = Tick6(sender);
		}		
		switch (result)
		{
		case BehaveResult.Success:
			Reset2(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			init2 = false;
			return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	
	/// <summary>
	/// Clears the choice and resets every branch; only branches ticked since their last reset send
	/// ResetAgent.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		this.init2 = true;
		this.idx2 = 0;
		this.Reset3(sender);
		this.Reset4(sender);
		this.Reset5(sender);
		this.Reset6(sender);
		rst2 = false;
	}
	
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		this.SetActiveComponent(3);
		// AnimateWizard with the string parameter quick_stab. Branches 4 to 6 differ only in this
		// string, which TickAgent exposes as ActiveStringParameter during the call.
		BehaveResult result = sender.TickAgent((Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard, this.init3, sender, "quick_stab", 0.000000f);
		sender.LastTickedAction = (Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard;
		init3 = (result == BehaveResult.Running ? false : true);
		if (result == BehaveResult.Success)
		{
			this.Reset3(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Sends the same string as the tick, so the reset delegate sees the same parameter that was
	/// ticked.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent((Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard, sender, "quick_stab", 0.000000f);
		rst3 = false;
	}
	
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		this.SetActiveComponent(4);
		BehaveResult result = sender.TickAgent((Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard, this.init4, sender, "knife_throw", 0.000000f);
		sender.LastTickedAction = (Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard;
		init4 = (result == BehaveResult.Running ? false : true);
		if (result == BehaveResult.Success)
		{
			this.Reset4(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent((Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard, sender, "knife_throw", 0.000000f);
		rst4 = false;
	}
	
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		this.SetActiveComponent(5);
		BehaveResult result = sender.TickAgent((Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard, this.init5, sender, "slash", 0.000000f);
		sender.LastTickedAction = (Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard;
		init5 = (result == BehaveResult.Running ? false : true);
		if (result == BehaveResult.Success)
		{
			this.Reset5(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent((Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard, sender, "slash", 0.000000f);
		rst5 = false;
	}
	
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		this.SetActiveComponent(6);
		BehaveResult result = sender.TickAgent((Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard, this.init6, sender, "assasination_stab", 0.000000f);
		sender.LastTickedAction = (Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard;
		init6 = (result == BehaveResult.Running ? false : true);
		if (result == BehaveResult.Success)
		{
			this.Reset6(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent((Int32)BLBehaviourLibraryNPC.ActionType.AnimateWizard, sender, "assasination_stab", 0.000000f);
		rst6 = false;
	}
	
	/// <summary>
	/// Final step of the sequence: the Attack action, with an empty string and a zero float
	/// parameter.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		this.SetActiveComponent(7);
		BehaveResult result = sender.TickAgent((Int32)BLBehaviourLibraryNPC.ActionType.Attack, this.init7, sender, String.Empty, 0.000000f);
		sender.LastTickedAction = (Int32)BLBehaviourLibraryNPC.ActionType.Attack;
		init7 = (result == BehaveResult.Running ? false : true);
		if (result == BehaveResult.Success)
		{
			this.Reset7(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Rearms init7 and resets Attack only if it was ticked since its last reset.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent((Int32)BLBehaviourLibraryNPC.ActionType.Attack, sender, String.Empty, 0.000000f);
		rst7 = false;
	}
}

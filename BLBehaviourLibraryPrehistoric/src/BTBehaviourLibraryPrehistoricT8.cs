/*
 * Runs a fixed behaviour tree for one agent per tick and routes its action and decorator calls to
 * delegates or to the agent. The root sequence starts a "Run" animation, seeks a target with
 * parameter 2, passes through an IfTargetHigh decorator that guards a Jump-then-Fly sequence, and
 * finally ticks an embedded BTBehaviourLibraryPrehistoricT5 tree. Each node's TickN/ResetN pair
 * keeps a dirty flag and an init flag. Action calls go through the sender tree's TickAgent and
 * ResetAgent, which look up per-id init, tick and reset delegates bound by ReflectForwards or the
 * Set*Forward methods, and fall back to the agent itself.
 */
#pragma warning disable 162
using System;
using Behave.Runtime;

/// <summary>
/// Tree identity, timing and the action and decorator ids it accepts are fixed in code; only the
/// delegate fields, sequence indexes and per-node flags change at run time.
/// </summary>
public class BTBehaviourLibraryPrehistoricT8 : Tree
{
	// Information
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter = 0f;
	/// <summary>
	/// Holds the agent and data only while Tick or Reset is running; both are set back to null
	/// afterwards, so ActiveAgent and ActiveData read null between ticks.
	/// </summary>
	private IAgent activeAgent = null;
	private object activeData = null;
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private Tree activeReferenceTree = null;
	
	private float lastTickTime = 0f;
	private int lastTicked = -1;
	/// <summary>
	/// True only inside Tick; Reset checks it and defers itself through resetRequest instead of
	/// clearing node state while the tree is still walking it.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset call made during a tick; Tick reads it after the walk finishes and then
	/// performs the reset.
	/// </summary>
	private bool resetRequest = false;
	
	// Action tick/init delegates
	private bool init = false; // Set each action tick exchange
	/// <summary>
	/// Each action id has three slots: an init forward tried on the first tick, a tick forward used
	/// otherwise, and a reset forward used by ResetAgent. A null slot makes the call fall back to
	/// the agent.
	/// </summary>
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFAttack = null;
	private TickForward ATFAttack = null;
	private ResetForward ARFAttack = null;
	private TickForward AIFEnableBreath = null;
	private TickForward ATFEnableBreath = null;
	private ResetForward ARFEnableBreath = null;
	private TickForward AIFFly = null;
	private TickForward ATFFly = null;
	private ResetForward ARFFly = null;
	private TickForward AIFEvadeTarget = null;
	private TickForward ATFEvadeTarget = null;
	private ResetForward ARFEvadeTarget = null;
	private TickForward AIFJump = null;
	private TickForward ATFJump = null;
	private ResetForward ARFJump = null;
	private TickForward AIFDragonSeekTarget = null;
	private TickForward ATFDragonSeekTarget = null;
	private ResetForward ARFDragonSeekTarget = null;
	
	// Decorator tick/init delegates
	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;
	private TickForward DIFIfRandom = null;
	private TickForward DTFIfRandom = null;
	private ResetForward DRFIfRandom = null;
	private TickForward DIFIfTargetHigh = null;
	private TickForward DTFIfTargetHigh = null;
	private ResetForward DRFIfTargetHigh = null;
	
	// Last ticked nodes
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	
	// Tree composite node types
	
	// Sequence
	private int idx0 = 0;
	/// <summary>
	/// Each rstN flag is set when node N is ticked and cleared by ResetN, so a reset skips nodes
	/// that have not been ticked since their last reset.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// Each initN flag is passed to TickAgent as the init argument. It turns false while the node
	/// returns Running and true again once the node finishes or is reset, so the init forward fires
	/// once per run.
	/// </summary>
	private bool init1 = true;
	private bool rst1 = false;
	private bool init2 = true;
	private bool rst2 = false;
	private bool init3 = true;
	private bool rst3 = false;
	// Sequence
	private int idx4 = 0;
	private bool rst4 = false;
	private bool init5 = true;
	private bool rst5 = false;
	private bool init6 = true;
	private bool rst6 = false;
	
	// Tree reference instances
	private BTBehaviourLibraryPrehistoricT5 ref7 = new BTBehaviourLibraryPrehistoricT5();
	private bool rst7 = false;
	
	// Tree constructor
	internal BTBehaviourLibraryPrehistoricT8(IAgent agent, bool reflectAgent) : base()
	{
		// Core.Init runs before Init and ReflectForwards so that both work on an initialised
		// runtime.
		Core.Init();
		// Tree should be reset
		if(resetRequest)
		{
		}
		// Init tree
		Init(agent);
		// Reflect agent
		if(reflectAgent)
		{
			// Binds the agent's named methods to the delegate slots; with reflectAgent false every
			// slot stays null until set, and calls fall back to the agent.
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection switched on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT8(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Skips Init and reflection entirely; only Core.Init runs.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT8() : base()
	{
		Core.Init();
	}
	
	
	// Tree override properties
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// Stores the raw int as a ContextType without range checks, so any int round-trips through
	/// this property.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting the last action also overwrites lastTicked, so LastTicked reports whichever of
	/// action or decorator was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set {lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction;} }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set {lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FLYING/DragonChase"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 278; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true, and assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }
	
	/// <summary>
	/// Records which node is current. Only component 7 maps to a reference tree, so
	/// ActiveReferenceTree is non-null only while the embedded tree is being ticked.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
			case (int)7:
			{
				activeReferenceTree = ref7;
				break;
			}
			default:
			{
				activeReferenceTree = null;
				break;
			}
		}
	}
	
	// Tree instance tick method
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Agent and data are published before the walk so that nodes calling sender.ActiveAgent or
		// sender.ActiveData see them when this tree is its own sender.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		#region Tick Code
		// The walk starts at the root sequence and may recurse into several children within this
		// one call.
		BehaveResult result = Tick0(sender);
		#endregion
		
		// Clearing these before the deferred reset lets Reset run normally, because tickActive is
		// false by then.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// Perform tree reset, if required
		if(resetRequest)
		{
			// The deferred reset receives the same agent, sender and data as the tick that
			// requested it.
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	// Tree instance reset method
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Don't reset if ticking
		if(tickActive)
		{
			// A reset requested mid-tick is only recorded here; Tick performs it after the walk,
			// which keeps node indexes from being cleared while the walk still uses them.
			resetRequest = true;
			return;
		}
		
		// Reset0 only clears nodes whose rst flag is set, so resetting an idle tree clears only
		// the last-ticked and context fields.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		
		#region Reset Code
		Reset0(sender);
		#endregion
		
		activeData = null;
		activeAgent = null;
		
		// The last-ticked markers and context always return to Unknown after a reset, whether or
		// not any node was active.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	// Agent (action) delegate invokation wrappers
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// The id picks a delegate triple. For id 17 with init true, an init forward returning
		// Success ends the call with Success. A Failure or Running from the init forward is
		// discarded, and the tick forward runs instead if one is set; otherwise the agent's own
		// Tick is used.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)17:
			{
				// The init forward only decides whether to skip the tick forward; its non-Success
				// results never reach the caller.
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(ATFStartAnimation != null) { result = ATFStartAnimation(sender); break; }
				// With no tick forward bound, the agent of the sender tree handles the action and
				// receives the whole sender, including the active id and parameters set above.
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)18:
			{
				if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(ATFStop != null) { result = ATFStop(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)20:
			{
				if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(ATFWait != null) { result = ATFWait(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)2:
			{
				if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(ATFAttack != null) { result = ATFAttack(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)6:
			{
				if(init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(ATFEnableBreath != null) { result = ATFEnableBreath(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)8:
			{
				if(init && AIFFly != null && AIFFly(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(ATFFly != null) { result = ATFFly(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)7:
			{
				if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)11:
			{
				if(init && AIFJump != null && AIFJump(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(ATFJump != null) { result = ATFJump(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)5:
			{
				if(init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(ATFDragonSeekTarget != null) { result = ATFDragonSeekTarget(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)23:
			{
				if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(DTFDuration != null) { result = DTFDuration(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)27:
			{
				if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(DTFIfRandom != null) { result = DTFIfRandom(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			case (int)28:
			{
				if(init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
				if(DTFIfTargetHigh != null) { result = DTFIfTargetHigh(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;
			}
			
			default:
			{
				// Ids outside the twelve known cases are logged and reported as Failure.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		}
		// Active id and parameters are valid only for the duration of the call; they are cleared
		// after any branch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	/// <summary>
	/// Runs the bound reset forward for the id, or else the agent's Reset, for known ids and
	/// unknown ids alike.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)17:
			{
				// This early return clears activeID only, so the string and float parameters stay
				// set until the next TickAgent or ResetAgent call.
				if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			}
			
			case (int)18:
			{
				if(ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			}
			
			case (int)20:
			{
				if(ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			}
			
			case (int)2:
			{
				if(ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
				break;
			}
			
			case (int)6:
			{
				if(ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; }
				break;
			}
			
			case (int)8:
			{
				if(ARFFly != null) { ARFFly(sender); activeID = -1; return; }
				break;
			}
			
			case (int)7:
			{
				if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
				break;
			}
			
			case (int)11:
			{
				if(ARFJump != null) { ARFJump(sender); activeID = -1; return; }
				break;
			}
			
			case (int)5:
			{
				if(ARFDragonSeekTarget != null) { ARFDragonSeekTarget(sender); activeID = -1; return; }
				break;
			}
			
			case (int)23:
			{
				if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				break;
			}
			
			case (int)27:
			{
				if(DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
				break;
			}
			
			case (int)28:
			{
				if(DRFIfTargetHigh != null) { DRFIfTargetHigh(sender); activeID = -1; return; }
				break;
			}
		}
		// Reached when no reset forward is bound or when the id is not one of the twelve known
		// ones.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	// Agent delegate set methods
	public override bool SetInitForward(int id, TickForward init)
	{
		// Stores the delegate in the init slot for the id; passing null clears that slot. Returns
		// false and stores nothing for an unknown id.
		switch(id)
		{
			case (int)17:
			{
				AIFStartAnimation = init;
				break;
			}
			
			case (int)18:
			{
				AIFStop = init;
				break;
			}
			
			case (int)20:
			{
				AIFWait = init;
				break;
			}
			
			case (int)2:
			{
				AIFAttack = init;
				break;
			}
			
			case (int)6:
			{
				AIFEnableBreath = init;
				break;
			}
			
			case (int)8:
			{
				AIFFly = init;
				break;
			}
			
			case (int)7:
			{
				AIFEvadeTarget = init;
				break;
			}
			
			case (int)11:
			{
				AIFJump = init;
				break;
			}
			
			case (int)5:
			{
				AIFDragonSeekTarget = init;
				break;
			}
			
			case (int)23:
			{
				DIFDuration = init;
				break;
			}
			
			case (int)27:
			{
				DIFIfRandom = init;
				break;
			}
			
			case (int)28:
			{
				DIFIfTargetHigh = init;
				break;
			}
			
			default:
			{
				// Unknown ids leave every slot unchanged.
				return false;
			}
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		// Same id-to-slot mapping as SetInitForward, for the per-tick slot.
		switch(id)
		{
			case (int)17:
			{
				ATFStartAnimation = tick;
				break;
			}
			
			case (int)18:
			{
				ATFStop = tick;
				break;
			}
			
			case (int)20:
			{
				ATFWait = tick;
				break;
			}
			
			case (int)2:
			{
				ATFAttack = tick;
				break;
			}
			
			case (int)6:
			{
				ATFEnableBreath = tick;
				break;
			}
			
			case (int)8:
			{
				ATFFly = tick;
				break;
			}
			
			case (int)7:
			{
				ATFEvadeTarget = tick;
				break;
			}
			
			case (int)11:
			{
				ATFJump = tick;
				break;
			}
			
			case (int)5:
			{
				ATFDragonSeekTarget = tick;
				break;
			}
			
			case (int)23:
			{
				DTFDuration = tick;
				break;
			}
			
			case (int)27:
			{
				DTFIfRandom = tick;
				break;
			}
			
			case (int)28:
			{
				DTFIfTargetHigh = tick;
				break;
			}
			
			default:
			{
				return false;
			}
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// Same id-to-slot mapping, for the slot that ResetAgent calls.
		switch(id)
		{
			case (int)17:
			{
				ARFStartAnimation = reset;
				break;
			}
			
			case (int)18:
			{
				ARFStop = reset;
				break;
			}
			
			case (int)20:
			{
				ARFWait = reset;
				break;
			}
			
			case (int)2:
			{
				ARFAttack = reset;
				break;
			}
			
			case (int)6:
			{
				ARFEnableBreath = reset;
				break;
			}
			
			case (int)8:
			{
				ARFFly = reset;
				break;
			}
			
			case (int)7:
			{
				ARFEvadeTarget = reset;
				break;
			}
			
			case (int)11:
			{
				ARFJump = reset;
				break;
			}
			
			case (int)5:
			{
				ARFDragonSeekTarget = reset;
				break;
			}
			
			case (int)23:
			{
				DRFDuration = reset;
				break;
			}
			
			case (int)27:
			{
				DRFIfRandom = reset;
				break;
			}
			
			case (int)28:
			{
				DRFIfTargetHigh = reset;
				break;
			}
			
			default:
			{
				return false;
			}
		}
		return true;
	}
	
	// Agent delegate method retrieval methods
	public override void ReflectForwards(object target)
	{
		// Each call pairs an id with a method name on the target; the base implementation does the
		// binding.
		if(target == null) return;
		base.ReflectForwards(target, (int)18, "StopAction");
		base.ReflectForwards(target, (int)17, "StartAnimationAction");
		base.ReflectForwards(target, (int)20, "WaitAction");
		base.ReflectForwards(target, (int)2, "AttackAction");
		base.ReflectForwards(target, (int)6, "EnableBreathAction");
		base.ReflectForwards(target, (int)8, "FlyAction");
		base.ReflectForwards(target, (int)7, "EvadeTargetAction");
		base.ReflectForwards(target, (int)11, "JumpAction");
		base.ReflectForwards(target, (int)5, "DragonSeekTargetAction");
		base.ReflectForwards(target, (int)23, "DurationDecorator");
		base.ReflectForwards(target, (int)27, "IfRandomDecorator");
		base.ReflectForwards(target, (int)28, "IfTargetHighDecorator");
	}
	
	public override void ResetForwards(object target)
	{
		// Every one of the 36 delegate slots is passed by reference with the target, so
		// Resources.ClearDelegate can replace the field itself.
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		Resources.ClearDelegate(ref AIFFly, target);
		Resources.ClearDelegate(ref ATFFly, target);
		Resources.ClearDelegate(ref ARFFly, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFJump, target);
		Resources.ClearDelegate(ref ATFJump, target);
		Resources.ClearDelegate(ref ARFJump, target);
		Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate(ref DRFIfTargetHigh, target);
	}
	
	private BehaveResult Tick0(Tree sender)
	{
		// The root is marked dirty before any child runs, so Reset0 will clear it even if a child
		// fails on this tick.
		rst0 = true;
		SetActiveComponent(0);
		switch(idx0)
		{
			// Action StartAnimation
			case 0:
			// If StartAnimation succeeds, the sequence moves straight on to DragonSeekTarget in
			// the same call. Example: tick 1 runs StartAnimation and DragonSeekTarget and returns
			// Running with idx0 at 2; tick 2 runs IfTargetHigh.
			switch(Tick1(sender))
			{
				case BehaveResult.Success:
				idx0++;
				if(idx0 < 4)
				{
					return Tick0(sender);
				}
				else
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
				default:
				return BehaveResult.Running;
			}
			
			// Action DragonSeekTarget
			case 1:
			switch(Tick2(sender))
			{
				case BehaveResult.Success:
				idx0++;
				if(idx0 < 4)
				{
					// After DragonSeekTarget or IfTargetHigh succeeds, the tree returns Running
					// rather than recursing, so the next child starts on the next tick.
					return BehaveResult.Running;
				}
				else
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
				default:
				return BehaveResult.Running;
			}
			
			// Decorator IfTargetHigh
			case 2:
			// A failing IfTargetHigh condition still comes back as Success from Tick3, so the
			// sequence goes on to the reference tree.
			switch(Tick3(sender))
			{
				case BehaveResult.Success:
				idx0++;
				if(idx0 < 4)
				{
					return BehaveResult.Running;
				}
				else
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
				default:
				return BehaveResult.Running;
			}
			
			// Reference tree
			case 3:
			switch(Tick7(sender))
			{
				case BehaveResult.Success:
				// The reference tree is the last child, so idx0 reaches 4 here and the sequence
				// resets and reports Success.
				idx0++;
				if(idx0 < 4)
				{
					return Tick0(sender);
				}
				else
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
				default:
				return BehaveResult.Running;
			}
			
			// An idx0 outside 0 to 3 counts as a finished sequence.
			default:
			Reset0(sender);
			return BehaveResult.Success;
		}
	}
	
	private void Reset0(Tree sender)
	{
		// The guard makes repeated resets cheap: children are reset only after the root has been
		// ticked since its last reset.
		if(!rst0) return;
		idx0 = 0;
		// Sequence
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset7(sender);
		rst0 = false;
	}
	
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Action StartAnimation
		BehaveResult result;
		// The string parameter "Run" and float 0 are passed to the action and stay readable
		// through ActiveStringParameter and ActiveFloatParameter during the call.
		result = sender.TickAgent(17, init1, sender, "Run", 0);
		sender.LastTickedAction = (int)17;
		// Init stays false only while the action keeps running; any finished result makes the next
		// tick an init tick again.
		init1 = (result == BehaveResult.Running) ? false : true;
		if(result == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent((int)17, sender, "Run", 0);
		rst1 = false;
	}
	
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Action DragonSeekTarget
		BehaveResult result;
		// DragonSeekTarget receives the float parameter 2 and an empty string.
		result = sender.TickAgent(5, init2, sender, string.Empty, 2);
		sender.LastTickedAction = (int)5;
		init2 = (result == BehaveResult.Running) ? false : true;
		if(result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent((int)5, sender, string.Empty, 2);
		rst2 = false;
	}
	
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Decorator IfTargetHigh
		BehaveResult result;
		// The decorator's own result chooses the path. Success ticks the Jump/Fly sequence;
		// Failure skips it and reports Success; any other result ticks the sequence but keeps the
		// decorator Running.
		result = sender.TickAgent(28, init3, sender, string.Empty, 0);
		sender.LastTickedDecorator = (int)28;
		switch(result)
		{
			// Sequence
			case BehaveResult.Success:
			switch(Tick4(sender))
			{
				case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
				default:
				// Init3 turns false only while the guarded sequence is still running; Reset3 makes
				// it true again.
				init3 = false;
				return BehaveResult.Running;
			}
			// A Failure from the condition resets the decorator and its subtree, and the parent
			// sequence treats the result as Success.
			case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;
			default:
			// While the condition is still Running, a finished child sequence is reset so that it
			// starts again from Jump, but the decorator reports Running either way.
			switch(Tick4(sender))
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
	
	private void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		// Resetting the decorator also resets its condition through the sender, then the guarded
		// sequence.
		sender.ResetAgent(28, sender, string.Empty, 0);
		// Sequence
		Reset4(sender);
		rst3 = false;
	}
	
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Both children recurse on Success, so Jump and Fly can both complete within one tick.
		// Example: Jump Success sets idx4 to 1 and Fly runs at once; Fly Success sets idx4 to 2,
		// resets, and returns Success.
		switch(idx4)
		{
			// Action Jump
			case 0:
			switch(Tick5(sender))
			{
				case BehaveResult.Success:
				idx4++;
				if(idx4 < 2)
				{
					return Tick4(sender);
				}
				else
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
				default:
				return BehaveResult.Running;
			}
			
			// Action Fly
			case 1:
			switch(Tick6(sender))
			{
				case BehaveResult.Success:
				idx4++;
				if(idx4 < 2)
				{
					return Tick4(sender);
				}
				else
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
				default:
				return BehaveResult.Running;
			}
			
			default:
			Reset4(sender);
			return BehaveResult.Success;
		}
	}
	
	private void Reset4(Tree sender)
	{
		if(!rst4) return;
		idx4 = 0;
		// Action Jump
		Reset5(sender);
		// Action Fly
		Reset6(sender);
		rst4 = false;
	}
	
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Action Jump
		BehaveResult result;
		// Jump uses id 11 with no string and float 0.
		result = sender.TickAgent(11, init5, sender, string.Empty, 0);
		sender.LastTickedAction = (int)11;
		init5 = (result == BehaveResult.Running) ? false : true;
		if(result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent((int)11, sender, string.Empty, 0);
		rst5 = false;
	}
	
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Action Fly
		BehaveResult result;
		// Fly uses id 8 with no string and float 0.
		result = sender.TickAgent(8, init6, sender, string.Empty, 0);
		sender.LastTickedAction = (int)8;
		init6 = (result == BehaveResult.Running) ? false : true;
		if(result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset6(Tree sender)
	{
		if(!rst6) return;
		init6 = true;
		sender.ResetAgent((int)8, sender, string.Empty, 0);
		rst6 = false;
	}
	
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		// Setting component 7 makes ActiveReferenceTree return the embedded tree while it ticks.
		// The embedded tree gets the sender's agent and data, so it shares the caller's context.
		SetActiveComponent(7);
		// Reference Tree (BehaviourLibraryPrehistoricT5)
		switch(ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case BehaveResult.Success:
			Reset7(sender);
			return BehaveResult.Success;
			case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
			default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset7(Tree sender)
	{
		if(!rst7) return;
		// The embedded tree is reset with the sender's agent and data. Between ticks these are
		// null when this tree is its own sender, because Tick clears them.
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst7 = false;
	}
}
#pragma warning restore 162

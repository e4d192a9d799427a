/*
 * Runs a fixed behaviour tree for an NPC agent: a walk animation followed by a seek-target action,
 * then a stop, one of seven attack animations chosen by priority, and finally an attack action.
 * The public Tick calls Tick0, which descends through the numbered TickN methods. Each composite
 * keeps its current child position in an idxN field, and each node sets its rstN flag so that the
 * matching ResetN undoes only nodes that actually ran. Leaf nodes call TickAgent on the sender
 * tree with an action id, a string and a float. This tree's TickAgent routes those ids to
 * registered init, tick and reset delegates, or falls back to the sender's active agent. A Reset
 * requested while a tick is in progress is deferred until that tick finishes.
 */
using Behave;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT40 : Tree
{
	/// <summary>
	/// Number of the node most recently entered by a TickN method, set through SetActiveComponent;
	/// it stays -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Action id being served by TickAgent or ResetAgent; it is put back to -1 after each call, so
	/// it only has meaning during one.
	/// </summary>
	private int activeID = -1;
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Written through the ActiveContext setter and returned to Unknown when Reset completes.
	/// </summary>
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	
	/// <summary>
	/// Taken from Resources.Time at the start of each outer Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was written last.
	/// </summary>
	private int lastTicked;
	
	/// <summary>
	/// True only while Tick is walking Tick0; Reset checks it to decide whether to defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives mid-tick; Tick performs the deferred reset after it has cleared
	/// tickActive.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument from the latest TickAgent call, exposed by TickInit; it is not
	/// cleared after the call.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// One flag per leaf or selector node. True means the node's next tick is its first since a
	/// reset, so TickAgent receives init=true; leaves set it false while Running, and their ResetN
	/// methods set it back to true.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init13 = true;
	private bool init14 = true;
	
	/// <summary>
	/// Per-action init (AIF), tick (ATF) and reset (ARF) delegates installed by the Set...Forward
	/// methods. When one is null, TickAgent skips the init check or falls back to
	/// sender.ActiveAgent.Tick, and ResetAgent falls back to sender.ActiveAgent.Reset.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	
	/// <summary>
	/// idx0, idx1, idx4 and idx6 are the positions of the composite nodes. Each rstN is set when
	/// node N is ticked and cleared by ResetN, so resetting a node that has not run since its last
	/// reset does nothing.
	/// </summary>
	private int idx0;
	private bool rst0;
    private int idx1;
	private bool rst1;
    private bool rst2;
    private bool rst3;
    private int idx4;
	private bool rst4;
    private bool rst5;
    private int idx6;
	private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;
    private bool rst14;
	
	internal BTBehaviourLibraryNPCT40()
	{
		// Only Core.Init runs here; no agent is initialised and no forwards are reflected.
		Core.Init();
	}
	
	internal BTBehaviourLibraryNPCT40(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		// With reflectAgent true, the agent object is passed to ReflectForwards, which hands the
		// four action ids and names to the base implementation.
		if (reflectAgent) ReflectForwards(agent);
	}
	
	/// <summary>
	/// Defaults reflectAgent to true.
	/// </summary>
	internal BTBehaviourLibraryNPCT40(IAgent agent)
		: this(agent, true)
	{
	}
	
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}
	
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}
	
	public override float Frequency
	{
		get
		{
			return 1;
		}
	}
	
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}
	
	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}
	
	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			// Writing an action also overwrites lastTicked, the value that LastTicked returns.
			// Every leaf node writes this on its sender after each TickAgent call.
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			// Writing a decorator also overwrites lastTicked, replacing any action value stored
			// there.
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	
	public override string Name
	{
		get
		{
			return "NPC/MWarriorChase";
		}
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}
	
	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	
	public override int DataSize
	{
		get
		{
			return 86;
		}
	}
	
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}
	
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	
	public override bool Plugged
	{
		get
		{
			return true;
		}
		set
		{
		}
	}
	
	private void SetActiveComponent(int id)
	{
		// The reference tree is cleared on every node entry; no node in this class assigns it a
		// value, so ActiveReferenceTree reads null after any tick.
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Agent and data are held only while Tick0 runs and are cleared before returning.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called during Tick0 only set resetRequest; it is carried out now that tickActive
		// is false.
		if (resetRequest) Reset(agent, sender, data);
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Resetting mid-tick would clear the idx and init state underneath the TickN methods that
		// are still running, so the request is recorded and Tick carries it out afterwards.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 cascades through every node whose rst flag is set, and ResetAgent is called for
		// each leaf that ran.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	
	/// <summary>
	/// Handles ids 13, 12, 3 and 10. On a first tick (init true), an init forward that returns
	/// Failure ends the call with Failure, and the tick forward is not called. Otherwise the tick
	/// forward decides the result, or the sender's active agent is ticked if no tick forward is
	/// set. Example: id 12, init true, AIFStartAnimation returns Failure, so the result is Failure
	/// and ATFStartAnimation never runs.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13: // StopAction
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 12: // StartAnimationAction
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 3: // AttackAction
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 10: // SeekTargetAction
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			default:
				// Any other id is an error; nothing is ticked and the leaf fails.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Cleared so that ActiveID reads -1 and the parameters read empty and 0 outside a
		// TickAgent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// A reset forward for the id replaces the agent's reset and returns early. Without one, or for
	/// an id not listed, control falls through the switch to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13: // StopAction
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 12: // StartAnimationAction
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 3: // AttackAction
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 10: // SeekTargetAction
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Returns true only for the four action ids used by this tree. Passing null stores null, which
	/// makes TickAgent skip the init check for that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 13: // StopAction
				AIFStop = init;
				return true;
			case 12: // StartAnimationAction
				AIFStartAnimation = init;
				return true;
			case 3: // AttackAction
				AIFAttack = init;
				return true;
			case 10: // SeekTargetAction
				AIFSeekTarget = init;
				return true;
			default:
				return false;
		}
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward; a null tick forward makes TickAgent tick the sender's
	/// active agent instead.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 13: // StopAction
				ATFStop = tick;
				return true;
			case 12: // StartAnimationAction
				ATFStartAnimation = tick;
				return true;
			case 3: // AttackAction
				ATFAttack = tick;
				return true;
			case 10: // SeekTargetAction
				ATFSeekTarget = tick;
				return true;
			default:
				return false;
		}
	}
	
	/// <summary>
	/// Same id mapping again; a null reset forward makes ResetAgent reset the sender's active agent
	/// instead.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 13: // StopAction
				ARFStop = reset;
				return true;
			case 12: // StartAnimationAction
				ARFStartAnimation = reset;
				return true;
			case 3: // AttackAction
				ARFAttack = reset;
				return true;
			case 10: // SeekTargetAction
				ARFSeekTarget = reset;
				return true;
			default:
				return false;
		}
	}
	
	/// <summary>
	/// A null target is ignored. Otherwise each action is handed to the base implementation with
	/// both its numeric id and its name.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}
		base.ReflectForwards(target, 13, "StopAction");
		base.ReflectForwards(target, 12, "StartAnimationAction");
		base.ReflectForwards(target, 3, "AttackAction");
		base.ReflectForwards(target, 10, "SeekTargetAction");
	}
	
	/// <summary>
	/// All twelve delegate fields are passed by reference, together with the target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
	}
	
	/// <summary>
	/// Root sequence of two children: Tick1 (walk, then seek) and Tick4 (stop, attack animation,
	/// attack). After Tick1 succeeds, this method returns Running, so Tick4 only starts on the next
	/// outer Tick. Example: on tick one, Tick1 succeeds, idx0 becomes 1 and the result is Running;
	/// on tick two, Tick4 is ticked.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{ // Sequence: (2)
		// Marked before any child runs, so Reset0 still has work if a child fails during this
		// tick.
		rst0 = true;
		SetActiveComponent(0);
		
		BehaveResult result;
		switch (idx0)
		{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick4(sender); break;
			// An index past the last child means the sequence had already finished; reset and
			// report Success.
			default: Reset0(sender); return BehaveResult.Success;
		}
		
		switch (result)
		{
			case BehaveResult.Success:
				{ // Sequence: (2)
					idx0++;
					if (idx0 >= 2) // Success
					{
						Reset0(sender);
						return BehaveResult.Success;
					}
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		// A Running child leaves idx0 unchanged, so the same child resumes on the next tick.
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Guarded by rst0, so a second reset with no tick in between is a no-op and ResetAgent is not
	/// repeated.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Sequence of the walk animation (Tick2) and the seek action (Tick3). As in Tick0, it returns
	/// Running after the first child succeeds, so seeking begins one tick later.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		
		BehaveResult result;
		switch (idx1)
		{
			case 0: result = Tick2(sender); break;
			case 1: result = Tick3(sender); break;
			default: Reset1(sender); return BehaveResult.Success;
		}
		
		switch (result)
		{
			case BehaveResult.Success:
				{
					idx1++;
					if (idx1 >= 2) // Success
					{
						Reset1(sender);
						return BehaveResult.Success;
					}
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Action id 12 with the string "Walk" and float 0; init2 is true on the first tick since a
		// reset.
		BehaveResult result = sender.TickAgent(12, init2, sender, "Walk", 0);
		sender.LastTickedAction = 12;
		// While the leaf is Running, the next tick passes init=false, so an init forward is
		// consulted once per activation. On Success or Failure the flag becomes true again.
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		// The reset repeats the id and parameters that the leaf was ticked with, so the reset
		// forward or the agent sees the same action.
		sender.ResetAgent(12, sender, "Walk", 0);
		rst2 = false;
	}
	
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Action id 10 with an empty string and the float parameter 3.
		BehaveResult result = sender.TickAgent(10, init3, sender, string.Empty, 3);
		sender.LastTickedAction = 10;
		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(10, sender, string.Empty, 3);
		rst3 = false;
	}
	
	/// <summary>
	/// Three-step sequence: stop (Tick5), priority-chosen attack animation (Tick6), then the attack
	/// action (Tick14). Unlike the other sequences, success of the first child is followed
	/// immediately by the second child in the same tick.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{ // Sequence: (3)
		rst4 = true;
		SetActiveComponent(4);
		
		BehaveResult result;
		switch (idx4)
		{
			case 0: result = Tick5(sender); break;
			case 1: result = Tick6(sender); break;
			case 2: result = Tick14(sender); break;
			default: Reset4(sender); return BehaveResult.Success;
		}
		
		switch (result)
		{
			case BehaveResult.Success:
				{ // Sequence: (3)
					idx4++;
					if (idx4 >= 3) // Success
					{
						Reset4(sender);
						return BehaveResult.Success;
					}
					// idx4-1 is the child that just succeeded, and only child 0 triggers the
					// recursion. Example: Tick5 succeeds, idx4 becomes 1 and Tick4 runs Tick6 at
					// once; if Tick6 then succeeds, idx4 becomes 2 and the result is Running, so
					// Tick14 waits for the next tick.
					switch (idx4-1)
					{
						case 0: return Tick4(sender);
					}
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset14(sender);
		rst4 = false;
	}
	
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Action id 13 with an empty string and float 0.
		BehaveResult result = sender.TickAgent(13, init5, sender, string.Empty, 0);
		sender.LastTickedAction = 13;
		init5 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset5(sender);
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
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(13, sender, string.Empty, 0);
		rst5 = false;
	}
	
	/// <summary>
	/// Priority selector. On its first tick since a reset it asks the sender's active agent for the
	/// top priority and maps PriorityOutput1 to PriorityOutput7 onto child indices 7 to 13. Later
	/// ticks reuse idx6 while the chosen child is Running.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		if (init6)
		{
			// The agent's answer is cast to PriorityType. Unknown, or any value outside the seven
			// outputs, fails this node without ticking a child. Example: PriorityOutput3 gives
			// idx6 = 9, which ticks Tick9 with "Attack_3".
			BLBehaviourLibraryNPC.PriorityType selectedPriority = (BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 4, 5, 6, 10, 11, 12, 13, 14, 15, 16 });
			switch (selectedPriority)
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1: idx6 = 7; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2: idx6 = 8; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3: idx6 = 9; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput4: idx6 = 10; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput5: idx6 = 11; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput6: idx6 = 12; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput7: idx6 = 13; break;
				case BLBehaviourLibraryNPC.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		// Failure is the starting value, so an idx6 outside 7 to 13 fails instead of reporting
		// Running.
		BehaveResult result = BehaveResult.Failure;
		switch (idx6)
		{
			case 7: result = Tick7(sender); break;
			case 8: result = Tick8(sender); break;
			case 9: result = Tick9(sender); break;
			case 10: result = Tick10(sender); break;
			case 11: result = Tick11(sender); break;
			case 12: result = Tick12(sender); break;
			case 13: result = Tick13(sender); break;
		}
		switch (result)
		{
			case BehaveResult.Success:
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
			case BehaveResult.Failure:
				{
					Reset6(sender);
					return BehaveResult.Failure;
				}
			case BehaveResult.Running:
				{
					// Clearing init6 keeps the current choice; a new choice is made only after
					// Reset6 sets init6 back to true.
					init6 = false;
					return BehaveResult.Running;
				}
		}
		return BehaveResult.Failure;
	}
	
	/// <summary>
	/// All seven children are reset, but each child's own rst guard means only a child that ran
	/// calls ResetAgent.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		rst6 = false;
	}
	
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// The seven attack children differ only in the animation string, "Attack_1" through
		// "Attack_7", and all of them are sent as action id 12.
		BehaveResult result = sender.TickAgent(12, init7, sender, "Attack_1", 0);
		sender.LastTickedAction = 12;
		init7 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(12, sender, "Attack_1", 0);
		rst7 = false;
	}
	
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(12, init8, sender, "Attack_2", 0);
		sender.LastTickedAction = 12;
		init8 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(12, sender, "Attack_2", 0);
		rst8 = false;
	}
	
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(12, init9, sender, "Attack_3", 0);
		sender.LastTickedAction = 12;
		init9 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(12, sender, "Attack_3", 0);
		rst9 = false;
	}
	
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(12, init10, sender, "Attack_4", 0);
		sender.LastTickedAction = 12;
		init10 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset10(Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent(12, sender, "Attack_4", 0);
		rst10 = false;
	}
	
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent(12, init11, sender, "Attack_5", 0);
		sender.LastTickedAction = 12;
		init11 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset11(Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(12, sender, "Attack_5", 0);
		rst11 = false;
	}
	
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result = sender.TickAgent(12, init12, sender, "Attack_6", 0);
		sender.LastTickedAction = 12;
		init12 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset12(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset12(Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent(12, sender, "Attack_6", 0);
		rst12 = false;
	}
	
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = sender.TickAgent(12, init13, sender, "Attack_7", 0);
		sender.LastTickedAction = 12;
		init13 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset13(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset13(Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		init13 = true;
		sender.ResetAgent(12, sender, "Attack_7", 0);
		rst13 = false;
	}
	
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		// Action id 3, reached only after the attack animation child has succeeded.
		BehaveResult result = sender.TickAgent(3, init14, sender, string.Empty, 0);
		sender.LastTickedAction = 3;
		init14 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset14(Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		init14 = true;
		sender.ResetAgent(3, sender, string.Empty, 0);
		rst14 = false;
	}
}

/*
 * Runs a three-step behaviour tree for one agent. The steps are the action with id 25, then one of
 * two animation leaves for id 23 ("run4leg" or "run2leg") chosen by the agent's SelectTopPriority,
 * then the action with id 10 under the decorator with id 32. Tick hands control to the nested
 * TickN methods, and the leaves call sender.TickAgent, which routes each id to a bound delegate or
 * else to the agent's own Tick. Each TickN has a ResetN that only undoes it if it ran since the
 * last reset. The idx, init and rst fields carry progress between ticks, so a Running branch
 * resumes on the next Tick.
 */
using System;
using Behave.Runtime;

/////////////////////////////////////////////////////////////////////////////////
//
// Name: 		"ALIENDOG/SpecialAction"
//
/////////////////////////////////////////////////////////////////////////////////

public class BTBehaviourLibraryPetsT7 : Tree
{
	//
	// Fields
	//
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data are set only for the span of a Tick or Reset call and nulled afterwards, so
	/// ActiveAgent is null between calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// Together with resetRequest, this defers a Reset that arrives while Tick0 is still running
	/// until Tick has finished.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Holds the init flag of the current TickAgent call and is exposed through TickInit.
	/// </summary>
	private bool init;

	// Default forward
	private TickForward AIFStop;
	/// <summary>
	/// Delegates per id. IF fields run on an init tick, TF fields replace the agent's Tick and RF
	/// fields replace the agent's Reset. A null TF or RF field falls back to sender.ActiveAgent.
	/// </summary>
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;

	//
	// Constructors
	//
	internal BTBehaviourLibraryPetsT7(IAgent agent, bool reflectAgent)
	{
		// Init fields
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		// Every leaf flag starts true so that the first tick of each node is an init tick.
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;

		// Core Init
		Core.Init();

		// Tree setup
		Init(agent);
		// Passing false binds nothing from the agent, so every forward stays null until it is set
		// through SetInitForward, SetTickForward or SetResetForward.
		if(reflectAgent) ReflectForwards(agent);
	}
	internal BTBehaviourLibraryPetsT7(IAgent agent): this(agent, true) {}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;

    /// <summary>
    /// Runs only Core.Init: there is no Init(agent) call and no forwards are bound.
    /// </summary>
    internal BTBehaviourLibraryPetsT7()
    {
        Core.Init();
    }

	//
	// Implementation
	//
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3.00000f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked reports whichever was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "ALIENDOG/SpecialAction"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 76 ; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Every id falls to the default case, so entering any component clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		default:
			activeReferenceTree = null;
			break;
		}
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// Tick the tree
		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A Reset that arrived while Tick0 ran only set resetRequest. It is carried out here with
		// the same arguments, once tickActive is false.
		if(resetRequest) Reset(agent, sender, data);
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A reset called during a Tick, for example from a delegate, is postponed rather than
		// rewinding nodes that are mid-evaluation.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;

		activeAgent = agent;
		activeData = data;

		// Reset0 walks down the tree and only resets branches whose rst flag shows they were
		// ticked.
		Reset0(sender);

		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Sets activeID and the parameters so that delegates can read them through this tree during
	/// the call, then clears them afterwards.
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
		// With init true, a Failure from the init delegate ends the call, and any other init
		// result falls through to the tick delegate in the same call. For example, id 25 with
		// AIFStop returning Success and ATFStop null ends in sender.ActiveAgent.Tick(sender).
		case 25: if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 23: if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 32: if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 10: if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
		// Ids other than 25, 23, 32 and 10 log an error and fail.
		default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;

		return result;
	}

	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		// A bound reset delegate replaces the agent's Reset. Without one, control falls through to
		// sender.ActiveAgent.Reset.
		case 25: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
		case 23: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
		case 32: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
		case 10: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
		}

		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;
	}

	/// <summary>
	/// Returns false for an id this tree does not use, and leaves the fields unchanged;
	/// SetTickForward and SetResetForward behave the same way.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 25: AIFStop = init; break;
		case 23: AIFStartAnimation = init; break;
		case 32: DIFDuration = init; break;
		case 10: AIFEvadeTarget = init; break;
		default: return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 25: ATFStop = tick; break;
		case 23: ATFStartAnimation = tick; break;
		case 32: DTFDuration = tick; break;
		case 10: ATFEvadeTarget = tick; break;
		default: return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 25: ARFStop = reset; break;
		case 23: ARFStartAnimation = reset; break;
		case 32: DRFDuration = reset; break;
		case 10: ARFEvadeTarget = reset; break;
		default: return false;
		}
		return true;
	}

	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			// Each call passes base.ReflectForwards an id and a name. The ids match those handled
			// in TickAgent and ResetAgent.
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 32, "DurationDecorator");
			base.ReflectForwards(target, 10, "EvadeTargetAction");
		}
	}

	public override void ResetForwards(object target)
	{
		// Calls Resources.ClearDelegate with target on each of the twelve delegate fields.
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
	}

	/// <summary>
	/// idx0 is the position in the top sequence (0 to 2), and idx2 is the chosen selector branch (3
	/// or 4, or 0 after a reset). rstN marks that node N was ticked since its last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;

	/// <summary>
	/// Top-level sequence. A child's Success advances idx0 but returns Running, so the next child
	/// only runs on the next tick: Tick1 succeeding gives idx0 = 1 and Running. Only Tick5's
	/// Success (idx0 = 3) resets the sequence and returns Success, and any Failure resets it and
	/// fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch(idx0)
		{
		 case 0: result = Tick1(sender); break;
		 case 1: result = Tick2(sender); break;
		 case 2: result = Tick5(sender); break;
		 // An idx0 outside 0 to 2 resets the sequence and reports Success.
		 default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx0++; if(idx0 >= 3) { Reset0(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset0(Tree sender)
	{
		// Returns early if the node has not been ticked since the last reset, so ResetAgent is
		// never sent for leaves that did not run.
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset5(sender);

		rst0 = false;
	}

	/// <summary>
	/// Leaf for id 25. init1 is false only while the action is Running, so only the first tick of
	/// each run passes init = true.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult result = sender.TickAgent(25, init1, sender, "", 0.00000f);
		sender.LastTickedAction = 25;
		init1 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset1(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset1(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(25, sender, "", 0.00000f);

		rst1 = false;
	}

	/// <summary>
	/// Priority selector. The branch is only picked while init2 is true, so a Running branch keeps
	/// being ticked on later ticks without a new choice.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		if(init2)
		{
			// Output 1 selects the "run4leg" leaf and output 2 the "run2leg" leaf. Any other value
			// fails without ticking either leaf.
			switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
			{
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx2 = 3; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx2 = 4; break;
			 default: return BehaveResult.Failure;
			}
		}

		BehaveResult result = BehaveResult.Failure;
		switch(idx2)
		{
		 case 3: result = Tick3(sender); break;
		 case 4: result = Tick4(sender); break;
		}

		switch(result)
		{
		 case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
		 case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
		}

		// Cleared only on Running, which keeps idx2 for the next tick; Reset2 sets it back to
		// true.
		init2 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets both branches; the branch that never ran is skipped by its own rst flag.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);

		rst2 = false;
	}

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		// Same as Tick4 except for the "run4leg" string, which TickAgent and ResetAgent both
		// receive for id 23.
		BehaveResult result = sender.TickAgent(23, init3, sender, "run4leg", 0.00000f);
		sender.LastTickedAction = 23;
		init3 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset3(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset3(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(23, sender, "run4leg", 0.00000f);

		rst3 = false;
	}

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result = sender.TickAgent(23, init4, sender, "run2leg", 0.00000f);
		sender.LastTickedAction = 23;
		init4 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset4(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset4(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(23, sender, "run2leg", 0.00000f);

		rst4 = false;
	}

	/// <summary>
	/// Decorator node. Id 32 is ticked with 0.2 before its child (id 10) on every tick. Decorator
	/// Success ticks the child and returns the child's final result. Decorator Failure resets this
	/// node and reports Success. Decorator Running still ticks the child but keeps the node
	/// Running.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult result = sender.TickAgent(32, init5, sender, "", 0.20000f);
		sender.LastTickedDecorator = 32;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick6(sender))
			{
			 case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
			}
			// The child is still running, so the decorator's next tick is not an init tick.
			init5 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Success;
		}

		// While the decorator runs, the child's result is not passed up, and a finished child is
		// reset so that it starts over on the next tick.
		switch(Tick6(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset6(sender);
			break;
		}
		init5 = false;
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		// Resets the decorator first, then its child through Reset6.
		sender.ResetAgent(32, sender, "", 0.20000f);
		Reset6(sender);

		rst5 = false;
	}

	/// <summary>
	/// Leaf for id 10 with float 1.0, reached only from Tick5.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult result = sender.TickAgent(10, init6, sender, "", 1.00000f);
		sender.LastTickedAction = 10;
		init6 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset6(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset6(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if(!rst6) return;
		init6 = true;
		sender.ResetAgent(10, sender, "", 1.00000f);

		rst6 = false;
	}
}

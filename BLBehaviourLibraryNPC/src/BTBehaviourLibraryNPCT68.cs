using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT68 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;

	private float lastTickTime;
	private int lastTicked;

	private bool tickActive;
	private bool resetRequest;
	private bool init;

	#region Construct
	internal BTBehaviourLibraryNPCT68(IAgent agent, bool reflectAgent)
	{
		// The constructor assigns these again on top of the field initialisers, so every new
		// instance starts from the same default state.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

		init2 = true;
		init3 = true;

		init5 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init9 = true;
		init10 = true;


		#region Custom Constructor
		// Core.Init runs before Init(agent) and before delegates are bound. The parameterless
		// constructor calls only Core.Init and binds no forwards.
		Core.Init();
		#endregion

		Init(agent);

		// With reflectAgent false, the forwards must be supplied through the Set...Forward
		// methods. Otherwise every action falls back to the agent's Tick and Reset.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryNPCT68(IAgent agent)
		: this(agent, true)
	{
	}

	internal BTBehaviourLibraryNPCT68()
	{
		Core.Init();
	}
	#endregion

	#region Members
	#region Local Parameters
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;

	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	#endregion Local Parameters


	#region Agent Parameters

	private bool init2 = true;

	private bool init3 = true;

	#endregion Agent Parameters


	#region Composite Parameters
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;

	#endregion Composite Parameters


	#region Agent Forwards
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
	#endregion Agent Forwards
	#endregion Members


	#region Properties
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}

	public override bool TickActive
	{
		get { return tickActive; }
	}

	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}

	public override float Frequency
	{
		// A constant frequency of 1 is reported to the runtime.
		get { return 1f; }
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
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			// LastTicked mirrors whichever of the action or the decorator was set most recently.
			// The two enums share this single integer.
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			// Setting the decorator overwrites LastTicked that a prior action set.
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	public override string Name
	{
		get { return "NPC/SourceOfLifeChase"; }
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
		// A fixed size of 78 is reported to the runtime.
		get { return 78; }
	}

	public override bool DebugAvailable
	{
		get { return false; }
	}

	public override byte[] AssetData
	{
		get { return null; }
	}

	public override bool Plugged
	{
		get { return true; }
		set { }
	}

	private void SetActiveComponent(int id)
	{
		// Changing the active component always drops any reference tree, because this tree ticks
		// only its own nodes.
		activeComponent = id;
		activeReferenceTree = null;
	}
	#endregion Properties


	#region Tree Execution
	#region Public
	/// <summary>
	/// Tick the tree and return a Behave.BehaveResult.
	/// </summary>
	/// <remarks>This method is used for internal state handling. In LowCode trees there are no active references.</remarks>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;

		lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult treeResult = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return treeResult;
	}

	/// <summary>
	/// Reset the tree and set it up for its next evaluation.
	/// </summary>
	/// <remarks>This method is used for internal state handling. In LowCode trees there are no active references.</remarks>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A Reset called from inside a tick, for example by an action forward, only sets a flag
		// here. Tick performs it once evaluation has unwound.
		if (tickActive)
		{
			// Special case: no active agent because tick in progress.
			// Request a reset that will be performed after the tick.
			resetRequest = true;
			return;
		}

		resetRequest = false;
		activeAgent = agent;
		activeData = data;

		Reset0(sender);

		activeData = null;
		activeAgent = null;

		// The last-ticked action, decorator and context are cleared only after Reset0 has run, so
		// the reset forwards can still read them.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	#endregion Public

	#region Agents
	/// <summary>
	/// Tick the corresponding agent.
	/// These agents execute logic outside of the usual behave trees.
	/// Program control and delegates are attached externally.
	/// </summary>
	/// <remarks>This method is used for internal state handling. In LowCode trees there are no active references.</remarks>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// id selects the bound action: 13 Stop, 12 StartAnimation, 3 Attack, 10 SeekTarget,
		// matching the names bound in ReflectForwards. The parameters are exposed through the
		// Active properties only for the duration of the call and are cleared before returning.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 13:
				// The init forward runs only on an action's first tick. If it fails, the tick
				// forward is skipped and the action fails.
				if (init && AIFStop != null)
				{
					if (AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				// With no tick forward bound, ticking falls back to the sender's active agent. If
				// no agent is set, sender.ActiveAgent is dereferenced regardless.
				if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender);
				break;

			case 12:
				if (init && AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender);
				break;

			case 3:
				if (init && AIFAttack != null)
				{
					if (AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender);
				break;

			case 10:
				if (init && AIFSeekTarget != null)
				{
					if (AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender);
				break;

			default:
				// Any id other than the four bound actions is logged and treated as Failure.
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Reset the involved nodes.
	/// </summary>
	/// <remarks>This method is used for internal state handling. In LowCode trees there are no active references.</remarks>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 13:
				// A bound reset forward replaces the agent's own Reset for that action. Without
				// one, control falls through to sender.ActiveAgent.Reset below.
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;

			case 12:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;

			case 3:
				if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
				break;

			case 10:
				if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
				break;
		}

		// Unknown ids also reach this line and are reset through the active agent.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	#endregion Agents

	#region Delegate Access
	/// <summary>
	/// Setup the init forwards at runtime. Refer to the forward signatures for the function signatures.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		// SetInitForward, SetTickForward and SetResetForward return false for ids other than 13,
		// 12, 3 and 10, and leave every forward unchanged in that case.
		switch (id)
		{
			case 13: AIFStop = init; break;
			case 12: AIFStartAnimation = init; break;
			case 3: AIFAttack = init; break;
			case 10: AIFSeekTarget = init; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Setup the tick forwards at runtime. Refer to the forward signatures for the function signatures.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 13: ATFStop = tick; break;
			case 12: ATFStartAnimation = tick; break;
			case 3: ATFAttack = tick; break;
			case 10: ATFSeekTarget = tick; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Setup the reset forwards at runtime. Refer to the forward signatures for the function signatures.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 13: ARFStop = reset; break;
			case 12: ARFStartAnimation = reset; break;
			case 3: ARFAttack = reset; break;
			case 10: ARFSeekTarget = reset; break;
			default: return false;
		}
		return true;
	}
	#endregion Delegate Access

	#region Forwards
	/// <summary>
	/// Reflect delegates from the target object to use during tree evaluation.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// Binding is by method name on the target, for example the "AttackAction" method for id 3.
		// A null target binds nothing.
		if (target != null)
		{
			ReflectForwards(target, 13, "StopAction");
			ReflectForwards(target, 12, "StartAnimationAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 10, "SeekTargetAction");
		}
	}
	/// <summary>
	/// Clears all internal delegates from the target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		// Each forward is cleared through ClearDelegate with the given target, so every forward
		// type of every action is covered.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);

		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);

		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);

		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
	}
	#endregion Forwards
	#endregion Tree Execution

	#region Nodes
	#region Composites
	private int idx0;
	private bool rst0;
	/// <summary>
	/// Evaluates the child nodes from left to right and returns with the status of the terminating child.
	/// 
	/// This node type stops execution on the first non-success node.
	/// <para />
	/// Returns: Success if all children succeeded.
	/// Failure if one child failed, or Runnning if one child is running.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marking rst0 lets Reset0 rewind this node. The reset methods return at once for nodes
		// not ticked since their last reset, so untouched actions get no ResetAgent calls.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult __result;
		switch (idx0)
		{
			case 0: __result = Tick1(sender); break;
			case 1: __result = Tick4(sender); break;
			// An index past the last child counts as completion. The node rewinds and reports
			// Success.
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch (__result)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
				else
				{
				// idx0 is now 1, so this always takes the default branch. When the walk-and-seek
				// sequence succeeds, the tree returns Running and the attack sequence starts only
				// on the next tick.
				switch (idx0 - 1)
				{
					case 1: return Tick0(sender); // Tick next instantly
					default: return BehaveResult.Running; // Pause
				}
				}
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset0 rewinds the sequence to its first child and resets both child sequences. When rst0 is
	/// already false, the call does nothing.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return; 
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}
	#endregion Composites

	#region Sequence
	private int idx1;
	private bool rst1;
	/// <summary>
	/// Evaluates the child nodes from left to right and returns with the status of the terminating child.
	/// 
	/// This node type stops execution on the first non-success node.
	/// <para />
	/// Returns: Success if all children succeeded.
	/// Failure if one child failed, or Runnning if one child is running.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult __result;
		switch (idx1)
		{
			case 0: __result = Tick2(sender); break;
			case 1: __result = Tick3(sender); break;
			default: Reset1(sender); return BehaveResult.Success;
		}
		switch (__result)
		{
			case BehaveResult.Success:
				// The walk animation action succeeding moves on to seeking. The tree returns
				// Running, so seeking begins on the next tick rather than in the same frame.
				idx1++;
				if (idx1 >= 2) { Reset1(sender); return BehaveResult.Success; }
				else return BehaveResult.Running;
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset1(Tree sender)
	{
		if (!rst1) return; 
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	#endregion Sequence

	#region AgentAction
	private bool rst2;
	/// <summary>
	/// Agent StartAnimationAction.
	/// <para />
	/// Returns: BehaveResult.Success if the agent succeeds,
	/// BehaveResult.Failure if the agent fails or
	/// BehaveResult.Running if the agent is still running.
	/// 
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		const string sparam0 = "Walk";
		BehaveResult result0 = sender.TickAgent(12, init2, sender, sparam0, 0);
		sender.LastTickedAction = 12;

		// init2 stays true after Success or Failure and becomes false only while Running. The init
		// forward therefore runs once at the start of each run of the action, not on every tick.
		init2 = !(result0 == BehaveResult.Running);

		if (result0 == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		else if (result0 == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset2(Tree sender)
	{
		// The agent is reset only if this node was ticked since its last reset. This avoids
		// telling the controller to reset a "Walk" animation it never started.
		if (!rst2) return;
		init2 = true;
		const string sparam0 = "Walk";
		sender.ResetAgent(12, sender, sparam0, 0);
		rst2 = false;
	}
	#endregion AgentAction

	#region AgentAction
	private bool rst3;
	/// <summary>
	/// Agent SeekTargetAction.
	/// <para />
	/// Returns: BehaveResult.Success if the agent succeeds,
	/// BehaveResult.Failure if the agent fails or
	/// BehaveResult.Running if the agent is still running.
	/// 
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// The seek action always receives an empty string and a float parameter of 3. That value
		// is readable through ActiveFloatParameter only during this call.
		BehaveResult result0 = sender.TickAgent(10, init3, sender, string.Empty, 3);
		sender.LastTickedAction = 10;

		init3 = !(result0 == BehaveResult.Running);

		if (result0 == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		else if (result0 == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(10, sender, string.Empty, 3);
		rst3 = false;
	}
	#endregion AgentAction

	#region Sequence
	private int idx4;
	private bool rst4;
	/// <summary>
	/// Evaluates the child nodes from left to right and returns with the status of the terminating child.
	/// 
	/// This node type stops execution on the first non-success node.
	/// <para />
	/// Returns: Success if all children succeeded.
	/// Failure if one child failed, or Running if one child is running.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult __result;
		switch (idx4)
		{
			case 0: __result = Tick5(sender); break;
			case 1: __result = Tick6(sender); break;
			case 2: __result = Tick10(sender); break;
			default: Reset4(sender); return BehaveResult.Success;
		}
		switch (__result)
		{
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 3) { Reset4(sender); return BehaveResult.Success; }
				else
				{
				// After Stop succeeds (idx4 becomes 1, case 0), the priority selector runs in the
				// same tick. After the selector succeeds (idx4 becomes 2, case 1), the tree pauses
				// and Attack runs next tick.
				switch (idx4 - 1)
				{
					case 0: return Tick4(sender); // Tick next instantly
					case 2: return Tick4(sender); // Tick next instantly
					default: return BehaveResult.Running; // Pause
				}
				}
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset4(Tree sender)
	{
		if (!rst4) return; 
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset10(sender);
		rst4 = false;
	}
	#endregion Sequence

	#region AgentAction
	private bool rst5;
	/// <summary>
	/// Agent StopAction.
	/// <para />
	/// Returns: BehaveResult.Success if the agent succeeds,
	/// BehaveResult.Failure if the agent fails or
	/// BehaveResult.Running if the agent is still running.
	/// 
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result0 = sender.TickAgent(13, init5, sender, string.Empty, 0);
		sender.LastTickedAction = 13;

		init5 = !(result0 == BehaveResult.Running);

		if (result0 == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
		else if (result0 == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(13, sender, string.Empty, 0);
		rst5 = false;
	}
	#endregion AgentAction

	#region RandomSelectorWeights
	private int idx6;
	private bool rst6;
	/// <summary>
	/// Runs one of the child nodes, chosen by the agent's top priority selection.
	/// <para />
	/// Returns: the result of the chosen child, or Failure if no child was chosen.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult __result;
		if (init6)
		{
			// The priority is chosen only on the node's first tick, while init6 is true. While the
			// chosen child keeps returning Running, init6 stays false and idx6 keeps the same
			// child. The child is chosen again only after Reset6.
			switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1: idx6 = 7; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2: idx6 = 8; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3: idx6 = 9; break;
				// With no matching priority the node fails straight away, without resetting itself
				// or ticking any child.
				default: return BehaveResult.Failure;
			}
		}
		// If idx6 does not match a child, the result defaults to Failure.
		__result = BehaveResult.Failure;
		switch (idx6)
		{
			case 7: __result = Tick7(sender); break;
			case 8: __result = Tick8(sender); break;
			case 9: __result = Tick9(sender); break;
		}
		switch (__result)
		{
			case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
			// Clearing init6 here is what pins the current choice across ticks.
			case BehaveResult.Running: init6 = false; return BehaveResult.Running;
			default: return BehaveResult.Failure;
		}
	}
	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		// idx6 goes back to 0, which matches none of the child cases 7 to 9. A stale choice can
		// therefore never be ticked without a fresh selection.
		init6 = true;		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		rst6 = false;
	}
	#endregion RandomSelectorWeights

	#region AgentAction
	private bool rst7;
	/// <summary>
	/// Agent StartAnimationAction.
	/// <para />
	/// Returns: BehaveResult.Success if the agent succeeds,
	/// BehaveResult.Failure if the agent fails or
	/// BehaveResult.Running if the agent is still running.
	/// 
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		const string sparam0 = "Punch";
		BehaveResult result0 = sender.TickAgent(12, init7, sender, sparam0, 0);
		sender.LastTickedAction = 12;

		init7 = !(result0 == BehaveResult.Running);

		if (result0 == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
		else if (result0 == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		const string sparam0 = "Punch";
		sender.ResetAgent(12, sender, sparam0, 0);
		rst7 = false;
	}
	#endregion AgentAction

	#region AgentAction
	private bool rst8;
	/// <summary>
	/// Agent StartAnimationAction.
	/// <para />
	/// Returns: BehaveResult.Success if the agent succeeds,
	/// BehaveResult.Failure if the agent fails or
	/// BehaveResult.Running if the agent is still running.
	/// 
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		const string sparam0 = "Roar";
		BehaveResult result0 = sender.TickAgent(12, init8, sender, sparam0, 0);
		sender.LastTickedAction = 12;

		init8 = !(result0 == BehaveResult.Running);

		if (result0 == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
		else if (result0 == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset8(Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		const string sparam0 = "Roar";
		sender.ResetAgent(12, sender, sparam0, 0);
		rst8 = false;
	}
	#endregion AgentAction

	#region AgentAction
	private bool rst9;
	/// <summary>
	/// Agent StartAnimationAction.
	/// <para />
	/// Returns: BehaveResult.Success if the agent succeeds,
	/// BehaveResult.Failure if the agent fails or
	/// BehaveResult.Running if the agent is still running.
	/// 
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		const string sparam0 = "HighPunch";
		BehaveResult result0 = sender.TickAgent(12, init9, sender, sparam0, 0);
		sender.LastTickedAction = 12;

		init9 = !(result0 == BehaveResult.Running);

		if (result0 == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
		else if (result0 == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		const string sparam0 = "HighPunch";
		sender.ResetAgent(12, sender, sparam0, 0);
		rst9 = false;
	}
	#endregion AgentAction

	#region AgentAction
	private bool rst10;
	/// <summary>
	/// Agent AttackAction.
	/// <para />
	/// Returns: BehaveResult.Success if the agent succeeds,
	/// BehaveResult.Failure if the agent fails or
	/// BehaveResult.Running if the agent is still running.
	/// 
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result0 = sender.TickAgent(3, init10, sender, string.Empty, 0);
		sender.LastTickedAction = 3;

		init10 = !(result0 == BehaveResult.Running);

		if (result0 == BehaveResult.Success) { Reset10(sender); return BehaveResult.Success; }
		else if (result0 == BehaveResult.Failure) { Reset10(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset10(Tree sender)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(3, sender, string.Empty, 0);
		rst10 = false;
	}
	#endregion AgentAction

	#endregion Nodes
}

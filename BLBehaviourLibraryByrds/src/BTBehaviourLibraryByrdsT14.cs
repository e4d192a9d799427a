/*
 * Runs a three-step behaviour tree for a flying agent and routes each leaf action or decorator to
 * pluggable delegates or to the agent itself. Tick runs the root sequence Tick0. Its first step is
 * a priority selector that starts one of two StartAnimation leaves. The second is a Duration
 * decorator around FlyRandomDir, and the third is an IfGrounded decorator around StopFlying. Every
 * node keeps index, init and rst fields between ticks, so a node that returns Running resumes on
 * the next Tick rather than restarting. Leaves call sender.TickAgent and ResetAgent, which use
 * delegates set through the Set*Forward methods or ReflectForwards and otherwise fall back to
 * sender.ActiveAgent.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Tree name:           FLYING/RavenWanderFly
/// Tree description:    no description
/// Tree debug available:False
/// Tree data size:      69
/// </summary>
public class BTBehaviourLibraryByrdsT14 : Tree
{
	#region Public variables
	public override Type LibraryActions	{ get { return typeof(BLBehaviourLibraryByrds.ActionType); } }
	public override bool TickActive		{ get { return tickActive; } }
	/// <summary>
	/// The setter casts any int to the enum; C# enum casts do not check membership, so values
	/// outside the enum are stored unchanged.
	/// </summary>
	public override int ActiveContext	{ get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryByrds.ContextType)value; } }
	public override float Frequency		{ get { return 10; } }
	public override int ActiveID			{ get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent	{ get { return activeAgent; } }
	public override object ActiveData		{ get { return activeData; } }
	public override int LastTicked		{ get { return lastTicked; } }
	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked reports whichever of the two was assigned most recently, as a plain int.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime	{ get { return lastTickTime; } }
	public override string Name			{ get { return "FLYING/RavenWanderFly"; } }
	public override string ToString()	{ return Name; }
	#endregion

	#region Internal data
	private float activeFloatParameter;
	private IAgent activeAgent = null;
	private object activeData = null;

	private int lastTicked;

	/// <summary>
	/// True only while Tick is inside Tick0; Reset reads it to decide whether to act now or defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick checks it after the tick ends and then
	/// performs the reset.
	/// </summary>
	private bool resetRequest;
	#endregion

	#region Constructors
	/// <summary>
	/// With reflectAgent true, delegates are bound from the agent by name through ReflectForwards
	/// after Init has run.
	/// </summary>
	internal BTBehaviourLibraryByrdsT14(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		if (resetRequest)
		{
		}

		Init(agent);

		if (reflectAgent)
			ReflectForwards(agent);
	}
	/// <summary>
	/// The single-argument form always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryByrdsT14(IAgent agent) :this(agent, true)
	{
	}
	#endregion

	#region Node data
	/// <summary>
	/// Stays -1 until the first tick calls SetActiveComponent; afterwards it holds the number of
	/// the last node entered.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// -1 whenever no TickAgent or ResetAgent call is in progress; both methods set it to the
	/// dispatched ID for the duration of the call.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
	#endregion

	#region External data
	public override int ActiveComponent	{ get { return activeComponent; } }
	/// <summary>
	/// Reports the init flag passed to the most recent TickAgent call; TickAgent does not clear it
	/// afterwards.
	/// </summary>
	public override bool TickInit		{ get { return init; } }
	#endregion

	#region Subtree data
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	/// <summary>
	/// Set the active component and clear the active reference tree
	/// </summary>
	/// <param name="id">Component ID</param>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	#endregion

	#region Behaviour library
	#region Constructor
	/// <summary>
	/// This form neither calls Init nor reflects forwards, so delegates must be supplied through
	/// the Set*Forward methods or the agent fallback is used.
	/// </summary>
	internal BTBehaviourLibraryByrdsT14()
	{
		Core.Init();
	}
	#endregion
	#region Tick
	/// <summary>
	/// Main tick for the tree
	/// </summary>
	/// <returns>Resulted BehaveResult</returns>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		// activeAgent and activeData are meaningful only during Tick0 and are cleared before
		// returning.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// The deferred reset runs after tickActive is cleared; otherwise Reset would just set the
		// flag again. It uses the same agent, sender and data as the tick.
		if (resetRequest)
			Reset(agent, sender, data);
		return result;
	}
	#endregion
	#region Reset
	/// <summary>
	/// Main reset for the tree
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
		lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	}
	#endregion
	#region TickAgent
	/// <summary>
	/// Tick agent with ID
	/// </summary>
	/// <param name="id">Action/Decorator ID</param>
	/// <param name="init">True if first tick</param>
	/// <param name="sender">Tree callback</param>
	/// <param name="StringParameter">String parameter</param>
	/// <param name="FloatParameter">Float parameter</param>
	/// <returns>Resulted BehaveResult</returns>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 14:
			{
				// The inner if is the body of the outer one. On a first tick with an init delegate
				// present, a Failure from it ends the case with Failure and the tick delegate is
				// skipped. Success or Running from it falls through to the tick step. For example,
				// id 7 with init true, an init delegate returning Success and no tick delegate
				// returns sender.ActiveAgent.Tick(sender).
				if (init && AIFStopFlying != null)
				if (AIFStopFlying(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				if (ATFStopFlying != null)
					result = ATFStopFlying(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 12:
			{
				if (init && AIFStartAnimation != null)
				if (AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 7:
			{
				if (init && AIFFlyRandomDir != null)
				if (AIFFlyRandomDir(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				if (ATFFlyRandomDir != null)
					result = ATFFlyRandomDir(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 18:
			{
				if (init && DIFDuration != null)
				if (DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				if (DTFDuration != null)
					result = DTFDuration(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 20:
			{
				if (init && DIFIfGrounded != null)
				if (DIFIfGrounded(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				if (DTFIfGrounded != null)
					result = DTFIfGrounded(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			default:
			{
				// IDs outside the five above are logged and fail the leaf.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	#endregion
	#region Reset Agent
	/// <summary>
	/// Reset agent with ID
	/// </summary>
	/// <param name="id">Action/Decorator ID</param>
	/// <param name="sender">Tree callback</param>
	/// <param name="StringParameter">String parameter</param>
	/// <param name="FloatParameter">Float parameter</param>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 14:
			{
				if (ARFStopFlying != null)
				{
					ARFStopFlying(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 12:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 7:
			{
				if (ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 18:
			{
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 20:
			{
				if (DRFIfGrounded != null)
				{
					DRFIfGrounded(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}
		// Reached when the ID has no reset delegate bound or is not one of the five known IDs.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	#endregion
	#region Set Forward
	/// <summary>
	/// Set Init forward for activity with ID
	/// </summary>
	/// <param name="id">Action ID</param>
	/// <param name="init">Init forward</param>
	/// <returns>True if ID is valid</returns>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 14:
				AIFStopFlying = init;
				break;
			case 12:
				AIFStartAnimation = init;
				break;
			case 7:
				AIFFlyRandomDir = init;
				break;
			case 18:
				DIFDuration = init;
				break;
			case 20:
				DIFIfGrounded = init;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Set Tick forward for activity with ID
	/// </summary>
	/// <param name="id">Action ID</param>
	/// <param name="tick">Tick forward</param>
	/// <returns>True if ID is valid</returns>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 14:
				ATFStopFlying = tick;
				break;
			case 12:
				ATFStartAnimation = tick;
				break;
			case 7:
				ATFFlyRandomDir = tick;
				break;
			case 18:
				DTFDuration = tick;
				break;
			case 20:
				DTFIfGrounded = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Set Reset forward for activity with ID
	/// </summary>
	/// <param name="id">Action ID</param>
	/// <param name="reset">Reset forward</param>
	/// <returns>True if ID is valid</returns>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 14:
				ARFStopFlying = reset;
				break;
			case 12:
				ARFStartAnimation = reset;
				break;
			case 7:
				ARFFlyRandomDir = reset;
				break;
			case 18:
				DRFDuration = reset;
				break;
			case 20:
				DRFIfGrounded = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Reflect forwards on target
	/// </summary>
	/// <param name="target">Target to reflect on</param>
	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;
		ReflectForwards(target, 14, "StopFlyingAction");
		ReflectForwards(target, 12, "StartAnimationAction");
		ReflectForwards(target, 7, "FlyRandomDirAction");
		ReflectForwards(target, 18, "DurationDecorator");
		ReflectForwards(target, 20, "IfGroundedDecorator");
	}
	/// <summary>
	/// Reset forwards matching target
	/// </summary>
	/// <param name="target">Target to reset by</param>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStopFlying, target);
		Resources.ClearDelegate(ref ATFStopFlying, target);
		Resources.ClearDelegate(ref ARFStopFlying, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfGrounded, target);
		Resources.ClearDelegate(ref DTFIfGrounded, target);
		Resources.ClearDelegate(ref DRFIfGrounded, target);
	}
	#endregion
	#endregion
	#region Library forwards

	/// <summary>
	/// Three delegates per leaf ID, in init, tick, reset order. A null field means TickAgent or
	/// ResetAgent uses the agent instead.
	/// </summary>
	TickForward AIFStopFlying;
	TickForward ATFStopFlying;
	ResetForward ARFStopFlying;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFFlyRandomDir;
	TickForward ATFFlyRandomDir;
	ResetForward ARFFlyRandomDir;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfGrounded;
	TickForward DTFIfGrounded;
	ResetForward DRFIfGrounded;
	#endregion
	#region Behaviour library
	/// <summary>
	/// Reference to external tree
	/// </summary>
	private Tree activeReferenceTree = null;
	/// <summary>
	/// True if initialization of behaviour
	/// </summary>
	private bool init;
	/// <summary>
	/// Last tick time
	/// </summary>
	private float lastTickTime;
	public override int DataSize {
		get { return 69; }
	}
	public override bool DebugAvailable {
		get { return false; }
	}
	public override byte[] AssetData {
		get { return null; }
	}
	/// <summary>
	/// The setter discards its value, so Plugged always reads true.
	/// </summary>
	public override bool Plugged {
		get { return true; }
		set { }
	}
	#region Nodes
	/// <summary>
	/// Generated from Composite
	/// Used in Sequence(1)
	/// </summary>
	private int idx0;
	/// <summary>
	/// Generated from Composite
	/// Used in Selector(1)
	/// </summary>
	private int idx1;
	/// <summary>
	/// Each initN is true while node N's next tick is its first. Leaves pass it to TickAgent as the
	/// init argument, and init1 decides whether the selector asks for a priority again.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	/// <summary>
	/// Used for Composite(1)
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Used for Composite(2)
	/// </summary>
	private bool rst1;
	/// <summary>
	/// Used for Action(2)
	/// </summary>
	private bool rst2;
	/// <summary>
	/// Used for Action(4)
	/// </summary>
	private bool rst3;
	/// <summary>
	/// Used for Decorator(8)
	/// </summary>
	private bool rst4;
	/// <summary>
	/// Used for Action(15)
	/// </summary>
	private bool rst5;
	/// <summary>
	/// Used for Decorator(16)
	/// </summary>
	private bool rst6;
	/// <summary>
	/// Used for Action(14)
	/// </summary>
	private bool rst7;
	/// <summary>
	/// Tick(1) Sequence
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		// Node activation
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick4(sender);
				break;
			case 2:
				result = Tick6(sender);
				break;
			// An idx0 outside 0 to 2 resets the sequence and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx0 ++;
				if (idx0 >= 3)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// Any child Failure resets the whole sequence, so the next tick starts again at the
			// selector.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		// A Running child keeps idx0 unchanged, so the same child resumes on the next tick.
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset any running node in Sequence(1)
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		Reset6(sender);
		rst0 = false;
	}
	/// <summary>
	/// Tick(2) Selector
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		switch(idx1)
		{
			case 0:

				if (init1)
				{
				// Priority: 0
					switch ((BLBehaviourLibraryByrds.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0,1,0,1}))
					{
						case BLBehaviourLibraryByrds.PriorityType.PriorityOutput1:
							idx1 = 2;
							break;
						case BLBehaviourLibraryByrds.PriorityType.PriorityOutput2:
							idx1 = 3;
							break;
						case BLBehaviourLibraryByrds.PriorityType.Unknown:
							return BehaveResult.Failure;
						default:
							return BehaveResult.Failure;
					}
				}
				// Runs the branch just chosen in the same tick as the choice.
				switch(idx1)
				{
					case 2:
						switch (Tick2(sender))
						{
							case BehaveResult.Success:
								Reset1(sender);
								return BehaveResult.Success;
							case BehaveResult.Failure:
								Reset1(sender);
								return BehaveResult.Failure;
						}
						// Clearing init1 on Running makes later ticks enter the case 2 or case 3
						// branch directly, without selecting a priority again.
						init1 = false;
						return BehaveResult.Running;
					case 3:
						switch (Tick3(sender))
						{
							case BehaveResult.Success:
								Reset1(sender);
								return BehaveResult.Success;
							case BehaveResult.Failure:
								Reset1(sender);
								return BehaveResult.Failure;
						}
						init1 = false;
						return BehaveResult.Running;
				}
				return BehaveResult.Failure;
			case 2:
				switch (Tick2(sender))
				{
					case BehaveResult.Success:
						Reset1(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset1(sender);
						return BehaveResult.Failure;
				}
				init1 = false;
				return BehaveResult.Running;

			case 3:
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
						Reset1(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset1(sender);
						return BehaveResult.Failure;
				}
				init1 = false;
				return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Reset any running node in Selector(1)
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	/// <summary>
	/// Starts the animation named "Flight". init2 stays false while the action returns Running, so
	/// only the first call passes init=true; Success and Failure both reset the leaf before
	/// returning.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		#region Tick: StartAnimation
		BehaveResult Tick2Result = sender.TickAgent((int)BLBehaviourLibraryByrds.ActionType.StartAnimation, init2, sender, "Flight", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryByrds.ActionType.StartAnimation;
		// init2 is false only after a Running result and true after Success or Failure, so the
		// next tick passes init=true again once the action has finished.
		init2 = !(Tick2Result == BehaveResult.Running);
		// Terminate as failure
		if (Tick2Result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		else
		// Terminate as success
		if (Tick2Result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		#endregion
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset any running node in: StartAnimation
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
			sender.ResetAgent((int)BLBehaviourLibraryByrds.ActionType.StartAnimation, sender, "Flight", 0);
		rst2 = false;
	}
	/// <summary>
	/// Same as Tick2, but with the animation name "Gliding_Flight".
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		#region Tick: StartAnimation
		BehaveResult Tick3Result = sender.TickAgent((int)BLBehaviourLibraryByrds.ActionType.StartAnimation, init3, sender, "Gliding_Flight", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryByrds.ActionType.StartAnimation;
		init3 = !(Tick3Result == BehaveResult.Running);
		// Terminate as failure
		if (Tick3Result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		else
		// Terminate as success
		if (Tick3Result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		#endregion
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset any running node in: StartAnimation
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
			sender.ResetAgent((int)BLBehaviourLibraryByrds.ActionType.StartAnimation, sender, "Gliding_Flight", 0);
		rst3 = false;
	}
	/// <summary>
	/// Duration decorator with float parameter 2 around FlyRandomDir. Success runs the child and
	/// passes on its final result after resetting the decorator. Failure resets the decorator and
	/// reports Success, so the root sequence moves on to IfGrounded. Running still ticks the child
	/// but returns Running whatever the child does.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		#region Tick: Duration
		BehaveResult Tick4Result = sender.TickAgent((int)BLBehaviourLibraryByrds.DecoratorType.Duration, init4, sender, string.Empty, 2);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryByrds.DecoratorType.Duration;
		// Continue running
		if (Tick4Result == BehaveResult.Success)
		{
			switch (Tick5(sender))
			{
				case BehaveResult.Success:
					Reset4(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset4(sender);
					return BehaveResult.Failure;
			}
			init4 = false;
			return BehaveResult.Running;
		}
		else
		// Skipping rest of sequence (1)
		if (Tick4Result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else
		// Terminate without change (1)
		{
			// While the decorator is Running, a child that finishes only has its own leaf reset,
			// so it restarts with init=true on the next tick.
			switch (Tick5(sender))
			{
				case BehaveResult.Success:
					Reset5(sender);
					break;
				case BehaveResult.Failure:
					Reset5(sender);
					break;
			}
		}
		#endregion
		init4 = false;
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset any running node in: Duration
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
			sender.ResetAgent((int)BLBehaviourLibraryByrds.DecoratorType.Duration, sender, string.Empty, 2);
		Reset5(sender);
		rst4 = false;
	}
	/// <summary>
	/// FlyRandomDir leaf with float parameter 0.5. It passes init=true again once the previous run
	/// has ended.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		#region Tick: FlyRandomDir
		BehaveResult Tick5Result = sender.TickAgent((int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir, init5, sender, string.Empty, 0.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir;
		init5 = !(Tick5Result == BehaveResult.Running);
		// Terminate as failure
		if (Tick5Result == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		else
		// Terminate as success
		if (Tick5Result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		#endregion
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset any running node in: FlyRandomDir
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
			sender.ResetAgent((int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir, sender, string.Empty, 0.5f);
		rst5 = false;
	}
	/// <summary>
	/// IfGrounded decorator around StopFlying, following the same pattern as Tick4. A Failure from
	/// the decorator is reported as Success, which lets the root sequence complete without
	/// stopping.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		#region Tick: IfGrounded
		BehaveResult Tick6Result = sender.TickAgent((int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded, init6, sender, string.Empty, 0);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded;
		// Continue running
		if (Tick6Result == BehaveResult.Success)
		{
			switch (Tick7(sender))
			{
				case BehaveResult.Success:
					Reset6(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset6(sender);
					return BehaveResult.Failure;
			}
			init6 = false;
			return BehaveResult.Running;
		}
		else
		// Skipping rest of sequence (1)
		if (Tick6Result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		else
		// Terminate without change (1)
		{
			// While IfGrounded is Running, StopFlying is ticked each time, and a finished run only
			// resets the leaf.
			switch (Tick7(sender))
			{
				case BehaveResult.Success:
					Reset7(sender);
					break;
				case BehaveResult.Failure:
					Reset7(sender);
					break;
			}
		}
		#endregion
		init6 = false;
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset any running node in: IfGrounded
	/// </summary>
	private void Reset6(Tree sender)
	{
		// Resets the IfGrounded decorator first and then its StopFlying child.
		if (!rst6) return;
		init6 = true;
			sender.ResetAgent((int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded, sender, string.Empty, 0);
		Reset7(sender);
		rst6 = false;
	}
	/// <summary>
	/// StopFlying leaf with an empty string and 0. Its Success or Failure decides the IfGrounded
	/// node's result when the decorator has succeeded.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		#region Tick: StopFlying
		BehaveResult Tick7Result = sender.TickAgent((int)BLBehaviourLibraryByrds.ActionType.StopFlying, init7, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryByrds.ActionType.StopFlying;
		init7 = !(Tick7Result == BehaveResult.Running);
		// Terminate as failure
		if (Tick7Result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		else
		// Terminate as success
		if (Tick7Result == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		#endregion
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset any running node in: StopFlying
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
			sender.ResetAgent((int)BLBehaviourLibraryByrds.ActionType.StopFlying, sender, string.Empty, 0);
		rst7 = false;
	}
	#endregion
	#region Generated library wrap
	#endregion
	#endregion
}

/*
 * Runs a fixed behaviour tree named "FLYING/BatWander" through hand-unrolled node methods. Tick
 * enters Tick0, which asks the agent's SelectTopPriority to pick one of two sequences, and walks
 * down to leaf nodes that call back into the sender's TickAgent. TickAgent sends each action or
 * decorator id to a delegate forward bound by the Set*Forward methods or ReflectForwards. When no
 * forward is bound, it falls back to the agent's own Tick or Reset. Each numbered node keeps its
 * child index, a flag saying it has state to undo and an init flag, so a Running child resumes on
 * the next Tick instead of restarting. Reset walks the same nesting and is deferred while a tick
 * is in progress.
 */
using System;
using Behave.Runtime;

/// <summary>
/// The numbers in the TickN and ResetN methods are also the component ids reported through
/// ActiveComponent.
/// </summary>
public class BTBehaviourLibraryPrehistoricT4 : Tree
{
	/// <summary>
	/// Id of the node being ticked, set by SetActiveComponent; it is -1 until the first tick.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// activeID, activeStringParameter and activeFloatParameter hold the arguments of the current
	/// TickAgent or ResetAgent call only while that call runs; afterwards they are put back to -1,
	/// empty and 0.
	/// </summary>
	int activeID = -1;
	string activeStringParameter = string.Empty;
	float activeFloatParameter = 0;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	/// <summary>
	/// activeAgent and activeData are set only for the span of Tick or Reset and cleared
	/// afterwards, so ActiveAgent and ActiveData read null outside those calls.
	/// </summary>
	IAgent activeAgent = null;
	object activeData = null;
	Tree activeReferenceTree = null;
	
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	float lastTickTime = 0;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds, as a
	/// plain int, whichever of the two was set most recently.
	/// </summary>
	int lastTicked = 0;

	/// <summary>
	/// tickActive and resetRequest work as a pair: a Reset that arrives while Tick is on the stack
	/// only sets resetRequest, and Tick performs the reset once Tick0 returns.
	/// </summary>
	bool tickActive = false;
	bool resetRequest = false;

	/// <summary>
	/// Mirrors the init argument of the latest TickAgent call and is exposed as TickInit, so a
	/// forward can tell whether it is on its node's first tick.
	/// </summary>
	bool init = false;
	
	#region Forwards
		
/// <summary>
/// Each id has three forwards: an init forward run only when its node starts, a tick forward run on
/// every tick, and a reset forward; a null forward means fall back to the agent.
/// </summary>
private TickForward AIFStop; //Init
private TickForward ATFStop; //Tick
private ResetForward ARFStop; //Reset

private TickForward AIFStartAnimation; //Init
private TickForward ATFStartAnimation; //Tick
private ResetForward ARFStartAnimation; //Reset

private TickForward AIFWait; //Init
private TickForward ATFWait; //Tick
private ResetForward ARFWait; //Reset

private TickForward AIFFlyRandomDir; //Init
private TickForward ATFFlyRandomDir; //Tick
private ResetForward ARFFlyRandomDir; //Reset

private TickForward DIFDuration; //Init
private TickForward DTFDuration; //Tick
private ResetForward DRFDuration; //Reset


	#endregion
	
	/// <summary>
	/// Per-node state: idxN is the chosen or current child of a composite node, rstN is true once
	/// the node has been ticked and has state to undo, and initN is true when the node's next tick
	/// is its first. Nodes 1 and 7 have no init flag; their idx field alone records progress.
	/// </summary>
	int idx0; bool rst0; bool init0 = true;
	int idx1; bool rst1; 
		bool rst2; bool init2 = true;
		int idx3; bool rst3; bool init3 = true;
			bool rst4; bool init4 = true;
			bool rst5; bool init5 = true;
		bool rst6; bool init6 = true;
	int idx7; bool rst7; 
		bool rst8; bool init8 = true;
		bool rst9; bool init9 = true;
		bool rst10; bool init10 = true;
			bool rst11; bool init11 = true;
		bool rst12; bool init12 = true;
	
	/// <summary>
	/// Initialises the runtime core and binds the base tree to the agent. When reflectAgent is
	/// true, it also looks up forward methods on the agent by name through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT4(IAgent agent, bool reflectAgent)
	{
		#region Verifiers
		#endregion
		
		Behave.Runtime.Core.Init();

		if (resetRequest) { } //Quickfix

		base.Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	
	/// <summary>
	/// Same as the two-argument constructor, with reflection on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT4(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Only initialises the runtime core; it neither calls base.Init nor reflects forwards, so any
	/// forwards have to be bound afterwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT4()
	{
		#region Verifiers
		#endregion
		
		Behave.Runtime.Core.Init();
	}
	
	#region Interfaces
	
	/// <summary>
	/// Library interfaced actions
	/// </summary>
	public override Type LibraryActions
	{
		get	{ return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
	}

	/// <summary>
	/// True, if the tree is actively processing the tick
	/// </summary>
	public override bool TickActive
	{
		get { return tickActive; }
	}
	
	/// <summary>
	/// Active context
	/// </summary>
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		// No range check: any int is cast into ContextType and stored. Reset puts the context back
		// to Unknown.
		set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
	}

	/// <summary>
	/// Update frequency of this tree, as suggested by the Behave compiler
	/// </summary>
	public override float Frequency
	{
		get { return 3;	}
	}

	/// <summary>
	/// Active action id
	/// </summary>
	public override int ActiveID
	{
		get { return activeID; }
	}

	/// <summary>
	/// Optional string parameter of the current action
	/// </summary>
	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}

	/// <summary>
	/// Optional float parameter of the current action
	/// </summary>
	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}

	/// <summary>
	/// Active agent
	/// </summary>
	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}

	/// <summary>
	/// Active data of the tree
	/// </summary>
	public override object ActiveData
	{
		get { return activeData; }
	}

	/// <summary>
	/// Last ticked action or decorator id
	/// </summary>
	public override int LastTicked
	{
		get { return lastTicked; }
	}

	/// <summary>
	/// Last ticked action type
	/// </summary>
	public override int LastTickedAction
	{
		get	{ return (int)lastTickedAction; }
		set
		{
			// The cast value is copied into lastTicked, so LastTicked then reports the action's
			// numeric id.
			this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			this.lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Last ticked decorator type
	/// </summary>
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set
		{ 
			this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			this.lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// Last ticked time
	/// </summary>
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	/// <summary>
	/// Name of this tree
	/// </summary>
	public override string Name
	{
		get	{ return "FLYING/BatWander"; }
	}

	/// <summary>
	/// Tree name
	/// </summary>
	public override string ToString()
	{
		return Name;
	}

	#endregion
	#region Behaviour Agent Interface

	/// <summary>
	/// Active component id (slot index)
	/// </summary>
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}
	
	/// <summary>
	/// True, if tick was entered the first time
	/// </summary>
	public override bool TickInit
	{
		get { return init; }
	}

	/// <summary>
	/// Reference to active reference tree
	/// </summary>
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}

	/// <summary>
	/// Size of the blackboard variable data
	/// </summary>
	public override int DataSize
	{
		get { return 86; }
	}

	/// <summary>
	/// True, if this tree contains debug data
	/// </summary>
	public override bool DebugAvailable
	{
		get	{ return false; }
	}

	/// <summary>
	/// Tree raw data
	/// </summary>
	public override byte[] AssetData
	{
		get { return null; }
	}

	/// <summary>
	/// True is this tree is plugged into a behaviour agent
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		// Assignments are ignored; the property always reads true.
		set { }
	}

	/// <summary>
	/// Records which numbered node is running and drops any reference tree; no node in this tree
	/// sets one, so ActiveReferenceTree stays null here.
	/// </summary>
	void SetActiveComponent(int id) 
	{
		activeComponent = id;

		activeReferenceTree = null;
	}

	/// <summary>
	/// Tick this tree from a specific position
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		#region Verifiers
		#endregion
		
		// Set before descending, so any Reset a forward makes during this tick is deferred rather
		// than run in the middle of node state changes.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		
		// Tick0 is the root. Running means the tree resumes from the stored node state on the next
		// call.
		BehaveResult result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		// Must be cleared before the check below; otherwise Reset would see an active tick and
		// only set resetRequest again.
		tickActive = false;
		
		if (resetRequest) Reset(agent, sender, data);
		
		return result;
	}

	/// <summary>
	/// Reset this tree to its initial state
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A reset requested during Tick is only recorded here. Tick replays it with its own agent,
		// sender and data after Tick0 returns.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		
		resetRequest = false;

		activeAgent = agent;
		activeData = data;
		
		// Reset0 only descends into nodes whose rst flag is set, so resetting an idle tree changes
		// nothing beyond the fields below.
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		// lastTicked itself is not cleared, so LastTicked keeps its value while LastTickedAction
		// and LastTickedDecorator read as Unknown.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// <summary>
	/// Tick an action's logic.
	/// This function should not be called manually.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;

		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		// Action ids and the decorator id share one switch, so their enum values must not collide;
		// duplicate case labels would not compile.
		switch(id)
		{
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:

			// On a node's first tick the init forward runs first, and only its Failure stops the
			// action. Any other init result lets the tick forward run in the same call, or the
			// agent's own Tick when there is no tick forward. Example: init is true, the init
			// forward returns Success and the tick forward returns Running, so Running is
			// returned.
			if (init && AIFStop != null && AIFStop.Invoke(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFStop != null) result = ATFStop.Invoke(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;				

			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:

			if (init && AIFStartAnimation != null && AIFStartAnimation.Invoke(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFStartAnimation != null) result = ATFStartAnimation.Invoke(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;				

			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:

			if (init && AIFWait != null && AIFWait.Invoke(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFWait != null) result = ATFWait.Invoke(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;				

			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:

			if (init && AIFFlyRandomDir != null && AIFFlyRandomDir.Invoke(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFFlyRandomDir != null) result = ATFFlyRandomDir.Invoke(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;				

			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:

			if (init && DIFDuration != null && DIFDuration.Invoke(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (DTFDuration != null) result = DTFDuration.Invoke(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;			

			default:
			
			// An id outside the five known ones is logged and treated as Failure, so the calling
			// leaf resets and fails.
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// Reset an action's evaluator.
	/// This function should not be called manually.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:

			// A bound reset forward replaces the agent's Reset entirely. On this path only
			// activeID is cleared, so the string and float parameters keep the values set above.
			if (ARFStop != null)
			{
				ARFStop.Invoke(sender);
				activeID = -1;
				return;
			}
			break;			

			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:

			if (ARFStartAnimation != null)
			{
				ARFStartAnimation.Invoke(sender);
				activeID = -1;
				return;
			}
			break;			

			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:

			if (ARFWait != null)
			{
				ARFWait.Invoke(sender);
				activeID = -1;
				return;
			}
			break;			

			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:

			if (ARFFlyRandomDir != null)
			{
				ARFFlyRandomDir.Invoke(sender);
				activeID = -1;
				return;
			}
			break;			

			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:

			if (DRFDuration != null)
			{
				DRFDuration.Invoke(sender);
				activeID = -1;
				return;
			}
			break;			

		}
		
		// Reached when the id has no bound reset forward and also for any unknown id; an unknown
		// id is not logged here.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Set the forward called when an init is invoked. Use ReflectForwards to forward actions.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		// Returns false and changes nothing for an id this tree does not use. Passing null clears
		// the init forward, so TickAgent goes straight to the tick forward.
		switch (id)
		{
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			AIFStop = init;
			break;

			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;

			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			AIFWait = init;
			break;

			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
			AIFFlyRandomDir = init;
			break;

			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
			DIFDuration = init;
			break;

			default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Set the forward called when a tick is invoked. Use ReflectForwards to forward actions.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		// Passing null for a known id makes TickAgent fall back to the agent's Tick for that
		// action.
		switch (id)
		{
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			ATFStop = tick;
			break;

			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;

			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			ATFWait = tick;
			break;

			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
			ATFFlyRandomDir = tick;
			break;

			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
			DTFDuration = tick;
			break;

			default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Set the forward called when a reset is invoked. Use ReflectForwards to forward actions.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// A null reset forward makes ResetAgent call the agent's Reset instead.
		switch (id)
		{
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			ARFStop = reset;
			break;

			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;

			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			ARFWait = reset;
			break;

			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
			ARFFlyRandomDir = reset;
			break;

			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
			DRFDuration = reset;
			break;

			default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Reflect forwards from an agent. Please overwrite if forwards contain arguments.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) return;

		// Each of the five ids handled by the Set*Forward switches is passed to the base overload
		// together with a method name for that id.
		ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
		ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
		ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
		ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, "FlyRandomDirAction");
		ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
	}

	/// <summary>
	/// Resets all forwards.
	/// </summary>
	public override void ResetForwards(object target)
	{	
		// Each of the fifteen forward fields is passed by reference, with the target, to
		// Resources.ClearDelegate; a new forward field needs its own line here.
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);

		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);

		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);

		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);

		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
	}
	
	#endregion



	/// <summary>
	/// Root node: on its first tick the agent's SelectTopPriority chooses between sequence 1 and
	/// sequence 7, and idx0 keeps that choice while the child runs.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		
		if (init0)
		{
			// The arguments are passed as they stand. Unknown, or any result not listed, fails the
			// whole tree for this tick and leaves idx0 untouched.
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0,1, 0,2)) //Priority Output size: 1,2;
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx0 = 1; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx0 = 7; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
		case 1: result = Tick1(sender); break;
		case 7: result = Tick7(sender); break;
		}
	
		switch(result)
		{
		case BehaveResult.Success: Reset0(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure: Reset0(sender);
			return BehaveResult.Failure;

		// Running clears init0, so the next tick skips the selection and resumes the same child.
		// Success and Failure reset the node, so the next tick selects again.
		case BehaveResult.Running: init0 = false;
			return BehaveResult.Running;

		default:
			return BehaveResult.Failure;
		}
	}
	
	/// <summary>
	/// Guarded by rst0, so calling it again before another tick does nothing. It resets both
	/// branches, and each branch skips itself through its own rst flag if it never ran.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset7(sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence of nodes 2, 3 and 6, driven by idx1. A child's Success advances idx1 but returns
	/// Running, so at most one child finishes per tick. Example: Stop succeeds on tick one, giving
	/// idx1 = 1 and Running, and node 3 runs on tick two.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult result;
		switch(idx1)
		{
			case 0: result = Tick2(sender); break;
			case 1: result = Tick3(sender); break;
			case 2: result = Tick6(sender); break;
		
			// An index past the last child counts as a finished sequence.
			default: Reset1(sender); 
				return BehaveResult.Success;
		}
	
		switch(result)
		{
		case BehaveResult.Success:
			idx1++;
			// After node 6 succeeds, idx1 is 3, so the sequence resets and reports Success upward.
			if (idx1 >= 3) 
			{
				Reset1(sender); 
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		
		// Any child failure fails the whole sequence and rewinds it to node 2.
		case BehaveResult.Failure: 
			Reset1(sender);
			return BehaveResult.Failure;

		default: 
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets every child, not only the current one; each child's rst flag makes a child that is
	/// already reset skip its work.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset6(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// Leaf: ticks the Stop action on the sender with init2 and then records Stop as the last
	/// ticked action.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init2, sender, string.Empty, 0);
				// Set after TickAgent returns, so while the action runs, LastTicked still shows
				// the previously recorded id.
				sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		// init2 stays true unless the action is Running. A Running action is therefore resumed
		// with init false, and only a fresh start runs the init forward.
		init2 = !(result == BehaveResult.Running);

		if (result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Skipped unless node 2 has been ticked since its last reset, so ResetAgent is called at most
	/// once per run of the node.
	/// </summary>
	void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
		rst2 = false;
	}

	/// <summary>
	/// On its first tick, chooses between the two animation leaves, following the same pattern as
	/// Tick0, and keeps the choice in idx3 while it runs.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		
		if (init3)
		{
			// The argument list is passed as it stands. Unknown, or a result not listed, fails
			// node 3, which in turn fails sequence 1.
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0,1, 0,1)) //Priority Output size: 1,2;
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx3 = 4; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx3 = 5; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		
		BehaveResult result = BehaveResult.Failure;
		switch (idx3)
		{
		case 4: result = Tick4(sender); break;
		case 5: result = Tick5(sender); break;
		}
	
		switch(result)
		{
		case BehaveResult.Success: Reset3(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure: Reset3(sender);
			return BehaveResult.Failure;

		// Keeps the chosen animation across ticks until it finishes.
		case BehaveResult.Running: init3 = false;
			return BehaveResult.Running;

		default:
			return BehaveResult.Failure;
		}
	}
	
	/// <summary>
	/// Resets both animation leaves; the one that never ran is skipped by its rst flag.
	/// </summary>
	void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// Leaf: StartAnimation with the string parameter "Fly in place". The reset passes the same
	/// string, so a reset forward sees which animation it is undoing.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init4, sender, "Fly in place", 0);
				sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init4 = !(result == BehaveResult.Running);

		if (result == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Fly in place", 0);
		rst4 = false;
	}

	/// <summary>
	/// Same as node 4, but with the "Roar" parameter.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init5, sender, "Roar", 0);
				sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init5 = !(result == BehaveResult.Running);

		if (result == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Roar", 0);
		rst5 = false;
	}

	/// <summary>
	/// Leaf: Wait with the float parameter 0.5, which is passed again on reset.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init6, sender, string.Empty, 0.5f);
				sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init6 = !(result == BehaveResult.Running);

		if (result == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset6(Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.5f);
		rst6 = false;
	}

	/// <summary>
	/// Sequence of nodes 8, 9, 10 and 12 in idx7 order. It works like Tick1 but has four children
	/// and the shortcut below.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult result;
		switch(idx7)
		{
			case 0: result = Tick8(sender); break;
			case 1: result = Tick9(sender); break;
			case 2: result = Tick10(sender); break;
			case 3: result = Tick12(sender); break;
		
			default: Reset7(sender); 
				return BehaveResult.Success;
		}
	
		switch(result)
		{
		case BehaveResult.Success:
			idx7++;
			// After node 12 succeeds, idx7 is 4, which ends the sequence with Success.
			if (idx7 >= 4) 
			{
				Reset7(sender); 
				return BehaveResult.Success;
			}
			// When node 9 has just succeeded (idx7 is now 2), the sequence recurses at once, so
			// node 10 starts in the same tick instead of the next one. Example: node 9 returns
			// Success, idx7 becomes 2, and Tick7 calls itself, runs Tick10 and returns whatever
			// that call returns.
			if (idx7-1 == 1)
			{
				return Tick7(sender);
			}
			return BehaveResult.Running;
		
		case BehaveResult.Failure: 
			Reset7(sender);
			return BehaveResult.Failure;

		default: 
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets all four children; node 11 is reset through Reset10.
	/// </summary>
	void Reset7(Tree sender)
	{
		if (!rst7) return;
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset12(sender);
		rst7 = false;
	}
	
	/// <summary>
	/// Leaf: Stop, same pattern as node 2, as the first step of sequence 7.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init8, sender, string.Empty, 0);
				sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init8 = !(result == BehaveResult.Running);

		if (result == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset8(Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
		rst8 = false;
	}

	/// <summary>
	/// Leaf: StartAnimation with "Fly forward"; its Success triggers the immediate step into node
	/// 10.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init9, sender, "Fly forward", 0);
				sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init9 = !(result == BehaveResult.Running);

		if (result == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Fly forward", 0);
		rst9 = false;
	}

	/// <summary>
	/// Decorator node: ticks the Duration decorator with the float 1.5 and then, depending on its
	/// result, node 11 beneath it. Unlike the leaves, it sets init10 to false by hand on each
	/// Running path.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init10, sender, string.Empty, 1.5f);
				// Recorded through LastTickedDecorator, which also overwrites LastTicked.
				sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration;

		switch (result)
		{
			// Decorator Success: the child runs and its result passes through. A child Success or
			// Failure resets the decorator and the child, while a Running child keeps both alive.
			case BehaveResult.Success:
			switch (Tick11(sender)) {
				case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
				default: 
				init10 = false;
				return BehaveResult.Running;
			}
			
			// Decorator Failure is turned into Success, so sequence 7 moves on to node 12 rather
			// than failing.
			case BehaveResult.Failure: Reset10(sender); 
			return BehaveResult.Success;
			
			// Decorator Running: the child still runs, and a child that finishes is reset alone so
			// it starts over while the decorator keeps going. Example: FlyRandomDir succeeds while
			// Duration is Running, so node 11 resets and node 10 reports Running.
			default:
			switch (Tick11(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure: 
					Reset11(sender);
					break;
			}
			init10 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent with the same 1.5 parameter, then resets its child.
	/// </summary>
	void Reset10(Tree sender)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 1.5f);
		Reset11(sender);
		rst10 = false;
	}

	/// <summary>
	/// Leaf: FlyRandomDir with the float parameter 0.5; it is only reached through node 10.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, init11, sender, string.Empty, 0.5f);
				sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir;
		init11 = !(result == BehaveResult.Running);

		if (result == BehaveResult.Success) { Reset11(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, sender, string.Empty, 0.5f);
		rst11 = false;
	}

	/// <summary>
	/// Leaf: the final Stop of sequence 7; its Success completes the sequence.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init12, sender, string.Empty, 0);
				sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init12 = !(result == BehaveResult.Running);

		if (result == BehaveResult.Success) { Reset12(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset12(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Same guarded reset as the other Stop leaves, so it runs only if node 12 was ticked since its
	/// last reset.
	/// </summary>
	void Reset12(Tree sender)
	{
		if (!rst12) return;
		init12 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
		rst12 = false;
	}

}

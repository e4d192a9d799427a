/*
 * A behaviour tree is fixed into code here: a root selector asks the agent for a priority and then
 * runs one of two sequences. The first sequence is Stop, StartAnimation "Idle", Wait 2.0. The
 * second is Stop, a priority selector between StartAnimation "Walk" and "Walk_2", then a Duration
 * decorator (1.5) wrapping WalkRandomDir (0.6). Each node has a TickN/ResetN pair, with rstN flags
 * marking nodes ticked since their last reset and initN flags marking a fresh start. Leaves go
 * through the sender tree's TickAgent/ResetAgent, which dispatch by id to forward delegates set
 * through the Set*Forward methods or ReflectForwards, and otherwise fall back to the agent's own
 * Tick/Reset.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Library id: BLBehaviourLibraryFantasy
/// Build id: BTMECH/Wander
/// </summary>
public class BTBehaviourLibraryFantasyT25 : Tree
{
	/// <summary>
	/// Runs the runtime core init and then the base Init with the agent. When reflectAgent is true,
	/// it binds forward delegates from the agent by method name through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryFantasyT25(IAgent agent, bool reflectAgent)
	{
		
		Behave.Runtime.Core.Init();
		Init(agent);
		
		if (reflectAgent == true)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Same as the two-argument constructor, with reflection of the agent's forwards turned on.
	/// </summary>
	internal BTBehaviourLibraryFantasyT25(IAgent agent) : this(agent, true) { }
	
	#region Active state
	/// <summary>
	/// Number of the node last entered through SetActiveComponent (0 to 11 in this tree); it stays
	/// -1 until the first node tick.
	/// </summary>
	int						activeComponent				= -1;
	/// <summary>
	/// Action or decorator id being dispatched by TickAgent or ResetAgent; it is put back to -1
	/// when they finish.
	/// </summary>
	int						activeID					= -1;
	string					activeStringParameter		= string.Empty;
	float					activeFloatParameter;
		
	/// <summary>
	/// Set only for the span of Tick or Reset and cleared to null when they end, so reading
	/// ActiveAgent outside a tick gives null.
	/// </summary>
	IAgent					activeAgent;
	object					activeData;
	Tree					activeReferenceTree;
	
								
	/// <summary>
	/// Resources.Time sampled at the start of the latest Tick, before any node runs.
	/// </summary>
	float					lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds the int of
	/// whichever was set most recently.
	/// </summary>
	int						lastTicked					= -1;	
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it so that a reset asked for mid-tick is
	/// deferred.
	/// </summary>
	bool					tickActive					= false;
	/// <summary>
	/// Set when Reset is called during a tick; Tick sees it after Tick0 returns and then performs
	/// the reset.
	/// </summary>
	bool					resetRequest				= false;
	BLBehaviourLibraryFantasy.ContextType	activeContext				= BLBehaviourLibraryFantasy.ContextType.Unknown;	
	BLBehaviourLibraryFantasy.ActionType	lastTickedAction			= BLBehaviourLibraryFantasy.ActionType.Unknown;	
	BLBehaviourLibraryFantasy.DecoratorType	lastTickedDecorator		= BLBehaviourLibraryFantasy.DecoratorType.Unknown;	
	/// <summary>
	/// Init flag passed to the latest TickAgent call; it is not cleared afterwards, so TickInit
	/// reports the last value seen.
	/// </summary>
	bool					init						= false;
	#endregion
	
	#region Forwards
	/// <summary>
	/// Forward slots, three per id: AIF/DIF are called on init, ATF/DTF on tick, and ARF/DRF on
	/// reset. A null slot makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	TickForward				AIFStop;
	TickForward				ATFStop;
	ResetForward			ARFStop;
	TickForward				AIFStartAnimation;
	TickForward				ATFStartAnimation;
	ResetForward			ARFStartAnimation;
	TickForward				AIFWait;
	TickForward				ATFWait;
	ResetForward			ARFWait;
	TickForward				AIFWalkRandomDir;
	TickForward				ATFWalkRandomDir;
	ResetForward			ARFWalkRandomDir;
	TickForward				DIFDuration;
	TickForward				DTFDuration;
	ResetForward			DRFDuration;
	#endregion
	
	#region Constructors
	
	/// <summary>
	/// Only runs the runtime core init; it neither calls Init nor binds forwards, so all forward
	/// slots stay null until they are set.
	/// </summary>
	internal BTBehaviourLibraryFantasyT25()
	{
		
		Behave.Runtime.Core.Init();
	}
	#endregion
	#region Properties
	
	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryFantasy.ActionType); }
	}
	
	public override bool TickActive
	{
		get { return tickActive; }
	}
	
	
	/// <summary>
	/// The setter casts any int to ContextType without a range check; Reset puts it back to
	/// Unknown.
	/// </summary>
	public override int ActiveContext
	{ 
		get { return (int)activeContext; }
		set
		{
			activeContext = (BLBehaviourLibraryFantasy.ContextType)value;
		}
	}
	
	public override float Frequency
	{
		get { return 10.0f; }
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
	public override object ActiveData	{ get { return activeData; } }
	
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	/// <summary>
	/// Setting this also copies the value into lastTicked, which the decorator setter shares.
	/// </summary>
	public override int LastTickedAction				
	{ 
		get { return (int)lastTickedAction; } 
		set
		{
			lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
			lastTicked= (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator				
	{ 
		get { return (int)lastTickedDecorator; } 
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
			lastTicked= (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime	{ get { return lastTickTime; } }

	public override string Name	{ get { return "MECH/Wander"; } }
	/// <summary>
	/// Returns the fixed tree name.
	/// </summary>
	public override string ToString() { return Name; }
	
	public override int ActiveComponent	{ get { return activeComponent; } }
	
	/// <summary>
	/// Reports the init flag of the most recent TickAgent call.
	/// </summary>
	public override bool TickInit { get { return init; } }

	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	
	public override int DataSize { get { return 84; } }
	
	public override bool DebugAvailable { get { return false; } }

	

	

	public override byte[] AssetData { get { return null; } }

	/// <summary>
	/// Always reports true; values assigned to the setter are ignored.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set { }
	}
	#endregion
	
	#region Set active component
	
	/// <summary>
	/// Also clears activeReferenceTree, so after any node in this tree is entered,
	/// ActiveReferenceTree reads null.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	#endregion
	#region Tick and Reset
	
	/// <summary>
	/// Publishes the agent, data and time, runs the root selector, then clears the agent and data
	/// before handling any deferred reset. The deferred Reset therefore runs with tickActive false
	/// and receives the same agent, sender and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		
		tickActive			= true;
		activeAgent			= agent;
		activeData			= data;
		lastTickTime		= Resources.Time;

		BehaveResult result	= 	 Tick0(sender);
		activeData			= null;
		activeAgent			= null;
		tickActive			= false;
		// A Reset called during Tick0 only set resetRequest; this is where it takes effect, after
		// the result has already been computed.
		if (resetRequest == true)
			Reset(agent, sender, data);

		return result;
	}
	
	/// <summary>
	/// During a tick this only records the request. Otherwise it resets the whole tree through
	/// Reset0 and then clears the last-ticked action, decorator and context to Unknown. Reset0 does
	/// nothing if the root has not been ticked since its last reset.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive == true)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent			= agent;
		activeData			= data;
		Reset0(sender);

		activeData			= null;
		activeAgent			= null;
		lastTickedAction		= BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator		= BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		activeContext			= BLBehaviourLibraryFantasy.ContextType.Unknown;
	}
	#endregion 
	#region Agent
	
	/// <summary>
	/// Dispatches one action or decorator by id. If init is true and an init forward exists and
	/// returns Failure, the result is Failure. Otherwise the tick forward is used if set, else the
	/// agent's Tick. A non-failing init forward is followed by the tick call in the same
	/// invocation. The id, string and float parameters are exposed only during the call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result		= BehaveResult.Success;
		
		activeID				= id;
		this.init				= init;
		activeStringParameter	= stringParameter;
		activeFloatParameter	= floatParameter;
		
		switch ( id )
		{
			case ( (int)BLBehaviourLibraryFantasy.ActionType.Stop ):
				if ( (init == true) && (AIFStop != null) && (AIFStop(sender) == BehaveResult.Failure) )
					result = BehaveResult.Failure;
				else if (ATFStop != null)
					result = ATFStop(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			
			case ( (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation ):
				if ( (init == true) && (AIFStartAnimation != null) && (AIFStartAnimation(sender) == BehaveResult.Failure) )
					result = BehaveResult.Failure;
				else if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			
			case ( (int)BLBehaviourLibraryFantasy.ActionType.Wait ):
				if ( (init == true) && (AIFWait != null) && (AIFWait(sender) == BehaveResult.Failure) )
					result = BehaveResult.Failure;
				else if (ATFWait != null)
					result = ATFWait(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			
			case ( (int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir ):
				if ( (init == true) && (AIFWalkRandomDir != null) && (AIFWalkRandomDir(sender) == BehaveResult.Failure) )
					result = BehaveResult.Failure;
				else if (ATFWalkRandomDir != null)
					result = ATFWalkRandomDir(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			
			// The decorator id takes the same init-then-tick path as the action ids.
			case ( (int)BLBehaviourLibraryFantasy.DecoratorType.Duration ):
				if ( (init == true) && (DIFDuration != null) && (DIFDuration(sender) == BehaveResult.Failure) )
					result = BehaveResult.Failure;
				else if (DTFDuration != null)
					result = DTFDuration(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			
			#region Standard reporting
			// Any id outside the five handled ones logs an error and yields Failure.
			default: // Shouldn't happen, debug only:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			#endregion
		}
		
		activeID				= -1;
		activeStringParameter	= string.Empty;
		activeFloatParameter	= 0.0f;
		
		return result;
	}
	
	
	/// <summary>
	/// Resets one action or decorator. A reset forward for the id is called and returns early; that
	/// path clears only activeID, so the string and float parameters keep their values. Without a
	/// forward, or for an unhandled id, the agent's Reset is called and all three active fields are
	/// cleared.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID				= id;
		activeStringParameter	= stringParameter;
		activeFloatParameter	= floatParameter;
		
		switch( id )
		{
			case ( (int)BLBehaviourLibraryFantasy.ActionType.Stop ):
			
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
			case ( (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation ):
			
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
			case ( (int)BLBehaviourLibraryFantasy.ActionType.Wait ):
			
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
			case ( (int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir ):
			
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
			case ( (int)BLBehaviourLibraryFantasy.DecoratorType.Duration ):
			
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		
		// Also reached for unknown ids, which are not logged here.
		sender.ActiveAgent.Reset(sender);
		
		activeID				= -1;
		activeStringParameter	= string.Empty;
		activeFloatParameter	= 0.0f;
	}
	#endregion 
	#region Forwards
	
	/// <summary>
	/// Stores the init delegate for one of the five handled ids and returns true; other ids return
	/// false. Passing null empties the slot, so TickAgent skips the init call.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case ((int)BLBehaviourLibraryFantasy.ActionType.Stop):
			AIFStop = init;
			return true;
		case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation:
			AIFStartAnimation = init;
			return true;
		case (int)BLBehaviourLibraryFantasy.ActionType.Wait:
			AIFWait = init;
			return true;
		case (int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir:
			AIFWalkRandomDir = init;
			return true;
		case (int)BLBehaviourLibraryFantasy.DecoratorType.Duration:
			DIFDuration = init;
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Stores the tick delegate; a null slot makes TickAgent use the agent's Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case ((int)BLBehaviourLibraryFantasy.ActionType.Stop):
			ATFStop = tick;
			return true;
		case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			return true;
		case (int)BLBehaviourLibraryFantasy.ActionType.Wait:
			ATFWait = tick;
			return true;
		case (int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir:
			ATFWalkRandomDir = tick;
			return true;
		case (int)BLBehaviourLibraryFantasy.DecoratorType.Duration:
			DTFDuration = tick;
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Stores the reset delegate; a null slot makes ResetAgent use the agent's Reset for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case ((int)BLBehaviourLibraryFantasy.ActionType.Stop):
			ARFStop = reset;
			return true;
		case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			return true;
		case (int)BLBehaviourLibraryFantasy.ActionType.Wait:
			ARFWait = reset;
			return true;
		case (int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir:
			ARFWalkRandomDir = reset;
			return true;
		case (int)BLBehaviourLibraryFantasy.DecoratorType.Duration:
			DRFDuration = reset;
			return true;
		}
		return false;
	}
		
	/// <summary>
	/// For a non-null target, passes each handled id to the base overload with a name:
	/// "StopAction", "StartAnimationAction", "WaitAction", "WalkRandomDirAction" and
	/// "DurationDecorator". A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, (int)BLBehaviourLibraryFantasy.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryFantasy.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir, "WalkRandomDirAction");
			ReflectForwards(target, (int)BLBehaviourLibraryFantasy.DecoratorType.Duration, "DurationDecorator");
		}
	}
	
	/// <summary>
	/// Passes each of the fifteen forward slots by ref to Resources.ClearDelegate with the target,
	/// covering the twelve action slots and three decorator slots.
	/// </summary>
	public override void ResetForwards(object target)
	{
		// Actions
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		// Decorators
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
	}
	#endregion 
	#region Branch evaluation methods
// Start of Selector0

	bool rst0;
	/// <summary>
	/// rst0 marks the root as ticked since its last reset. idx0 holds the chosen child's node
	/// number (1 or 5), not its position. init0 makes the selector ask for a priority again.
	/// </summary>
	int  idx0;
	bool init0 = true;
	
	/// <summary>
	/// Selects a child only on a fresh run. PriorityOutput1 runs Sequence1 and PriorityOutput2 runs
	/// Sequence5; any other value returns Failure at once without running a child or resetting.
	/// Success or Failure resets the subtree so the next tick selects again. Running clears init0
	/// so later ticks resume the same child without asking the agent.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0); // Selector
		if (init0) 
		{
			// The agent's returned int is cast to PriorityType, and the array is passed to it
			// unchanged.
			switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1, 0, 1, 2, 3, 0, 1, 2, 3, 4, 5 }))
			{
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1:
				idx0 = 1; // Sequence1
				break;
			
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2:
				idx0 = 5; // Sequence5
				break;
			case BLBehaviourLibraryFantasy.PriorityType.Unknown:
				return BehaveResult.Failure;
			default: 
				return BehaveResult.Failure; 
			}
		}

		BehaveResult result;
		switch (idx0)
		{
		case 1: 
			result = Tick1(sender); // Sequence1
			break;
		
		case 5: 
			result = Tick5(sender); // Sequence5
			break;
		
		
		default: 
			result = BehaveResult.Failure; // Non existent branch
			break;
		}
		// Success and Failure both end the selector's run and pass up unchanged. Only Running
		// keeps the chosen branch for the next tick.
		switch (result) 
		{
		case BehaveResult.Success: 
			Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset0(sender);
			return BehaveResult.Failure; // Bubble selector failure
		case BehaveResult.Running: 
			init0 = false;
			return BehaveResult.Running;
		default: // Can't really happen, debug only:
			return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// The rst0 guard makes repeated resets cheap. Each child reset is guarded by its own flag, so
	/// only ticked nodes reach ResetAgent.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (rst0 == false)
			return;
		init0 = true;
		idx0 = 0;
	
		Reset1(sender);
		Reset5(sender);
		rst0 = false;
	}

// End of Selector0
// Start of Sequence1

	bool rst1;
	/// <summary>
	/// Position of the current child: 0 is Stop, 1 is StartAnimation "Idle", 2 is Wait. Any other
	/// value counts as done.
	/// </summary>
	int  idx1;
	
	/// <summary>
	/// Runs children in order, moving on within the same tick after each success. Trace: Stop
	/// succeeds, so idx1 becomes 1 and Tick1 runs again. StartAnimation succeeds, so idx1 becomes 2
	/// and Wait runs. If Wait returns Running, idx1 stays 2 and the next tick goes straight to
	/// Wait. When idx1 reaches 3 the sequence resets and succeeds. A Failure from any child resets
	/// the sequence and bubbles up.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1); // Sequence
		BehaveResult result;
		switch (idx1)
		{
		case 0: 
			result = Tick2(sender); // Stop
			break;
		
		case 1: 
			result = Tick3(sender); // StartAnimation
			break;
		
		case 2: 
			result = Tick4(sender); // Wait
			break;
		
		default: // Done
			Reset1(sender);
			return BehaveResult.Success;
		}
		switch (result) 
		{
		case BehaveResult.Success: 
			// Move to next sibling
			idx1++;
			// Last child is done, return success.
			if (idx1 >= 3)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			else
				switch (idx1-1) // Recurse out to avoid change in init0 flag in sibling in same tick
			{
			case 0: return Tick1(sender); // Stop, result was Success
			
			case 1: return Tick1(sender); // StartAnimation, result was Success
			
			case 2: return Tick1(sender); // Wait, result was Success
			default: break;
			}
			return BehaveResult.Running;
		
		case BehaveResult.Failure: 
			Reset1(sender);
			return BehaveResult.Failure; // Bubble sequence failure
		default : return BehaveResult.Running;
		}
		
	}
	
	/// <summary>
	/// Puts the sequence back to its first child and resets the three children; each acts only if
	/// it was ticked.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (rst1 == false)
			return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst1 = false;
	}

// End of Sequence1
// Start of Stop2

	bool rst2;
	bool init2 = true;
	
	/// <summary>
	/// Leaf for Stop with no string and 0.0 float. init2 stays true after Success or Failure, so
	/// the next run passes init=true and the init forward is called again. After Running it is
	/// false, so a continuing action skips init.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2); // Stop
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.Stop, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Stop;
		init2 = (result != BehaveResult.Running); // If we failed we're breaking so always reset init behaviour
		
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
		return result;
	}
	
	/// <summary>
	/// Passes ResetAgent the same id and parameters the tick used, so a reset forward sees the same
	/// values.
	/// </summary>
	void Reset2(Tree sender)
	{
		if (rst2 == false)
			return;
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.Stop, sender, string.Empty, 0.0f);
		rst2 = false;
	}

// End of Stop2
// Start of StartAnimation3

	bool rst3;
	bool init3 = true;
	
	/// <summary>
	/// Same leaf pattern as Tick2, with "Idle" as the string parameter.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3); // StartAnimation
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init3, sender, "Idle", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
		init3 = (result != BehaveResult.Running); // If we failed we're breaking so always reset init behaviour
		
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
		return result;
	}
	
	void Reset3(Tree sender)
	{
		if (rst3 == false)
			return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "Idle", 0.0f);
		rst3 = false;
	}

// End of StartAnimation3
// Start of Wait4

	bool rst4;
	bool init4 = true;
	
	/// <summary>
	/// Same leaf pattern, with 2.0 as the float parameter and no string.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4); // Wait
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.Wait, init4, sender, string.Empty, 2.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Wait;
		init4 = (result != BehaveResult.Running); // If we failed we're breaking so always reset init behaviour
		
		if (result == BehaveResult.Success) 
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) 
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return result;
	}
	
	void Reset4(Tree sender)
	{
		if (rst4 == false)
			return;
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.Wait, sender, string.Empty, 2.0f);
		rst4 = false;
	}

// End of Wait4
// Start of Sequence5

	bool rst5;
	/// <summary>
	/// Position of the current child: 0 is Stop, 1 is the Selector7 node, 2 is the Duration node.
	/// </summary>
	int  idx5;
	
	/// <summary>
	/// Same sequence scheme as Tick1, except that only a Stop success moves on within the same
	/// tick. Trace: tick one, Stop succeeds, idx5 becomes 1, Tick5 recurses into Selector7. The
	/// animation succeeds, idx5 becomes 2, and Running is returned. Tick two starts the Duration
	/// node.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5); // Sequence
		BehaveResult result;
		switch (idx5)
		{
		case 0: 
			result = Tick6(sender); // Stop
			break;
		
		case 1: 
			result = Tick7(sender); // Selector7
			break;
		
		case 2: 
			result = Tick10(sender); // Duration
			break;
		
		default: // Done
			Reset5(sender);
			return BehaveResult.Success;
		}
		switch (result) 
		{
		case BehaveResult.Success: 
			// Move to next sibling
			idx5++;
			// Last child is done, return success.
			if (idx5 >= 3)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			else
				switch (idx5-1) // Recurse out to avoid change in init0 flag in sibling in same tick
			{
			case 0: return Tick5(sender); // Stop, result was Success
			default: break;
			}
			return BehaveResult.Running;
		
		case BehaveResult.Failure: 
			Reset5(sender);
			return BehaveResult.Failure; // Bubble sequence failure
		default : return BehaveResult.Running;
		}
		
	}
	
	/// <summary>
	/// Resets Stop, the selector and the Duration node; Reset10 in turn resets WalkRandomDir.
	/// </summary>
	void Reset5(Tree sender)
	{
		if (rst5 == false)
			return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset10(sender);
		rst5 = false;
	}

// End of Sequence5
// Start of Stop6

	bool rst6;
	bool init6 = true;
	
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6); // Stop
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.Stop, init6, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Stop;
		init6 = (result != BehaveResult.Running); // If we failed we're breaking so always reset init behaviour
		
		if (result == BehaveResult.Success) 
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) 
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return result;
	}
	
	void Reset6(Tree sender)
	{
		if (rst6 == false)
			return;
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.Stop, sender, string.Empty, 0.0f);
		rst6 = false;
	}

// End of Stop6
// Start of Selector7

	bool rst7;
	/// <summary>
	/// idx7 holds node number 8 or 9, not a child position. init7 triggers a new priority query on
	/// a fresh run.
	/// </summary>
	int  idx7;
	bool init7 = true;
	
	/// <summary>
	/// Same scheme as the root selector with its own array. PriorityOutput1 plays "Walk" (node 8)
	/// and PriorityOutput2 plays "Walk_2" (node 9). Any other value returns Failure, which fails
	/// Sequence5 and so the root.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7); // Selector
		if (init7) 
		{
			switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1, 0, 1, 0, 1, 0, 1 }))
			{
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1:
				idx7 = 8; // StartAnimation8
				break;
			
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2:
				idx7 = 9; // StartAnimation9
				break;
			case BLBehaviourLibraryFantasy.PriorityType.Unknown:
				return BehaveResult.Failure;
			default: 
				return BehaveResult.Failure; 
			}
		}

		BehaveResult result;
		switch (idx7)
		{
		case 8: 
			result = Tick8(sender); // StartAnimation
			break;
		
		case 9: 
			result = Tick9(sender); // StartAnimation
			break;
		
		
		default: 
			result = BehaveResult.Failure; // Non existent branch
			break;
		}
		switch (result) 
		{
		case BehaveResult.Success: 
			Reset7(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset7(sender);
			return BehaveResult.Failure; // Bubble selector failure
		case BehaveResult.Running: 
			init7 = false;
			return BehaveResult.Running;
		default: // Can't really happen, debug only:
			return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Forces a new priority query on the next run and resets both animation leaves.
	/// </summary>
	void Reset7(Tree sender)
	{
		if (rst7 == false)
			return;
		init7 = true;
		idx7 = 0;
	
		Reset8(sender);
		Reset9(sender);
		rst7 = false;
	}

// End of Selector7
// Start of StartAnimation8

	bool rst8;
	bool init8 = true;
	
	/// <summary>
	/// Leaf starting animation "Walk"; same init and reset handling as the other leaves.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8); // StartAnimation
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init8, sender, "Walk", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
		init8 = (result != BehaveResult.Running); // If we failed we're breaking so always reset init behaviour
		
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
		return result;
	}
	
	void Reset8(Tree sender)
	{
		if (rst8 == false)
			return;
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "Walk", 0.0f);
		rst8 = false;
	}

// End of StartAnimation8
// Start of StartAnimation9

	bool rst9;
	bool init9 = true;
	
	/// <summary>
	/// Leaf starting animation "Walk_2".
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9); // StartAnimation
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init9, sender, "Walk_2", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
		init9 = (result != BehaveResult.Running); // If we failed we're breaking so always reset init behaviour
		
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
		return result;
	}
	
	void Reset9(Tree sender)
	{
		if (rst9 == false)
			return;
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "Walk_2", 0.0f);
		rst9 = false;
	}

// End of StartAnimation9
// Start of Duration10

	bool rst10;
	bool init10 = true;
	
	/// <summary>
	/// Decorator around WalkRandomDir, dispatched with float 1.5. When the decorator returns
	/// Success, the child is ticked once and its Success or Failure ends the decorator. When the
	/// decorator returns Failure, it resets and reports Success upward, so Sequence5 completes.
	/// While the decorator returns Running, the child is ticked every time. A child that finishes
	/// is reset at once, so it restarts with init=true on the next tick, and the node reports
	/// Running regardless of the child.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10); // Duration
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.DecoratorType.Duration, init10, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryFantasy.DecoratorType.Duration;
		switch (result) 
		{
		case BehaveResult.Success: 	// Run branch
			switch (Tick11(sender))
			{
			case BehaveResult.Success:	// Branch returned Success, we're done
				Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:	// Branch returned Failure, we're done
				Reset10(sender);
				return BehaveResult.Failure;
			default:	// Branch returned Running
				init10 = false;
				return BehaveResult.Running;
			}
		// Mapping Failure to Success lets Sequence5 finish normally when the decorator stops.
		case BehaveResult.Failure:	// Duration returned Failure, we're done
			Reset10(sender);
			return BehaveResult.Success;
		// Example: the decorator runs for three ticks and WalkRandomDir succeeds on each. The
		// child is reset after every tick and re-initialised on the next, while this node keeps
		// returning Running.
		default:	// Duration returned Running
			switch (Tick11(sender))
			{
			case BehaveResult.Success:	// Branch finished, reset it
				Reset11(sender);
				break;
			case BehaveResult.Failure:	// Branch failed, reset it
				Reset11(sender);
				break;
			}
			init10 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent and then its child, so a later run starts both with
	/// init=true.
	/// </summary>
	void Reset10(Tree sender)
	{
		if (rst10 == false)
			return;
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryFantasy.DecoratorType.Duration, sender, string.Empty, 1.5f);
		Reset11(sender);
		rst10 = false;
	}

// End of Duration10
// Start of WalkRandomDir11

	bool rst11;
	bool init11 = true;
	
	/// <summary>
	/// Leaf for WalkRandomDir with float 0.6. It is ticked only from Tick10, never directly by a
	/// sequence.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11); // WalkRandomDir
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir, init11, sender, string.Empty, 0.6f);
		sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir;
		init11 = (result != BehaveResult.Running); // If we failed we're breaking so always reset init behaviour
		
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
		return result;
	}
	
	/// <summary>
	/// Reached from Tick11 itself, from Tick10 when the child finishes while the decorator runs,
	/// and from Reset10.
	/// </summary>
	void Reset11(Tree sender)
	{
		if (rst11 == false)
			return;
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir, sender, string.Empty, 0.6f);
		rst11 = false;
	}

// End of WalkRandomDir11
	#endregion
}

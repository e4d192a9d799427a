/*
 * Runs a fixed behaviour tree for a single agent. On each Tick, the root picks one of four
 * three-step sequences from the agent's SelectTopPriority answer and keeps ticking that sequence
 * until it succeeds or fails. The four sequences are stop, idle animation and wait; stop, taunt
 * animation and wait; stop, jump animation and wait; and stop, walk animation, then a Duration
 * decorator around WalkRandomDir. Each leaf calls sender.TickAgent with an id, an init flag and
 * string/float parameters. TickAgent runs the init, tick and reset delegates registered for that
 * id, or falls back to the agent's own Tick and Reset. Per-node fields remember sequence position
 * (idx), whether a node ran since its last reset (rst) and whether a leaf starts fresh (init). A
 * Reset requested during a Tick is held back until that Tick finishes.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryPetsT144: Tree
{
	/// <summary>
	/// Float parameter of the leaf currently inside TickAgent or ResetAgent, exposed through
	/// ActiveFloatParameter. TickAgent sets it back to 0 before returning, so delegates can rely on
	/// it only during that call.
	/// </summary>
	private float activeFloatParameter;		
	/// <summary>
	/// Agent and data passed to Tick or Reset. Both are set only for the length of that call and
	/// are null in between.
	/// </summary>
	private IAgent activeAgent;				
	private object activeData;				
	private Tree activeReferenceTree;		
	/// <summary>
	/// Value of Resources.Time taken at the start of the most recent Tick.
	/// </summary>
	private float lastTickTime;				
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was written last.
	/// </summary>
	private int lastTicked;					
	/// <summary>
	/// True only while Tick is evaluating the tree. Reset checks it to postpone itself instead of
	/// clearing node state mid-evaluation.
	/// </summary>
	private bool tickActive;				
	/// <summary>
	/// Set by a Reset that arrives during a Tick. Tick checks it after unwinding and performs the
	/// reset then.
	/// </summary>
	private bool resetRequest;	
	/// <summary>
	/// Number of the node whose Tick method ran last. It is -1 before the first tick and is not
	/// cleared afterward.
	/// </summary>
	private int activeComponent = -1;		
	/// <summary>
	/// Id being dispatched by TickAgent or ResetAgent, or -1 outside those calls.
	/// </summary>
	private int activeID = -1;				
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Written through ActiveContext and returned to Unknown at the end of every Reset.
	/// </summary>
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// Both last-ticked values return to Unknown when the tree is reset.
	/// </summary>
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Copy of the init flag from the latest TickAgent call, exposed by TickInit. It is not cleared
	/// when TickAgent returns.
	/// </summary>
	private bool init = false;				
		/// <summary>
		/// One flag per node with leaf or root state, numbered like the Tick methods. True means
		/// that node's next tick starts fresh, which lets TickAgent run the init delegate. A leaf
		/// clears its flag while its action returns Running, and the matching Reset sets it back to
		/// true.
		/// </summary>
		private bool init0 = true;
		private bool init2 = true;
		private bool init3 = true;
		private bool init4 = true;
		private bool init6 = true;
		private bool init7 = true;
		private bool init8 = true;
		private bool init10 = true;
		private bool init11 = true;
		private bool init12 = true;
		private bool init14 = true;
		private bool init15 = true;
		private bool init16 = true;
		private bool init17 = true;
		//Branch state
		private int idx0;
		/// <summary>
		/// Each rst flag is set when its node's Tick runs and cleared by its Reset. Reset methods
		/// return at once when the flag is false, so a cascade touches only nodes used since the
		/// last reset.
		/// </summary>
		private bool rst0;
		/// <summary>
		/// Each idx field holds the current child position of a sequence (0 to 2). For node 0 it
		/// holds the number of the chosen sequence node.
		/// </summary>
		private int idx1;
		private bool rst1;
		private bool rst2;
		private bool rst3;
		private bool rst4;
		private int idx5;
		private bool rst5;
		private bool rst6;
		private bool rst7;
		private bool rst8;
		private int idx9;
		private bool rst9;
		private bool rst10;
		private bool rst11;
		private bool rst12;
		private int idx13;
		private bool rst13;
		private bool rst14;
		private bool rst15;
		private bool rst16;
		private bool rst17;
						//Behaviour init forwards				
						TickForward AIFStop = null;				
						/// <summary>
						/// Init delegates for ids 25, 23, 29, 24, 30 and 32. AIFStop and AIFstop
						/// are separate fields for ids 25 and 24. TickAgent calls an init delegate
						/// only when the init flag is true; a Failure result skips the tick, and
						/// any other result is ignored.
						/// </summary>
						TickForward AIFStartAnimation = null;				
						TickForward AIFWait = null;				
						TickForward AIFstop = null;				
						TickForward AIFWalkRandomDir = null;				
						TickForward DIFDuration = null;				
						//Behaviour tick forwards				
						TickForward ATFStop = null;				
						/// <summary>
						/// Tick delegates for the same ids. When one is set it replaces the agent's
						/// own Tick for that id, and its result becomes the leaf's result.
						/// </summary>
						TickForward ATFStartAnimation = null;				
						TickForward ATFWait = null;				
						TickForward ATFstop = null;				
						TickForward ATFWalkRandomDir = null;				
						TickForward DTFDuration = null;				
						//Behaviour reset forwards				
						ResetForward ARFStop = null;				
						/// <summary>
						/// Reset delegates for the same ids. When one is set ResetAgent calls it
						/// instead of the agent's Reset.
						/// </summary>
						ResetForward ARFStartAnimation = null;				
						ResetForward ARFWait = null;				
						ResetForward ARFstop = null;				
						ResetForward ARFWalkRandomDir = null;				
						ResetForward DRFDuration = null;				




	//Internal tree constructors
	internal BTBehaviourLibraryPetsT144(IAgent agent, bool reflectAgent)
	{
		// Core.Init runs before Init(agent). When reflectAgent is false no delegates are bound
		// here, so every leaf falls back to the agent's Tick and Reset until the Set*Forward
		// methods supply delegates.
		Core.Init(); 
		
		Init(agent);
		
		if(reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Delegates to the two-argument constructor with reflection enabled.
	/// </summary>
	internal BTBehaviourLibraryPetsT144(IAgent agent) : this(agent, true) {}
	
	//Constructors			
	internal BTBehaviourLibraryPetsT144()
	{
	    // Calls only Core.Init: it neither calls Init nor binds delegates from an agent.
	    Core.Init();
	}
		    
    //Returns the type of the action/condition library actions of this tree
    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPets.ActionType);        
        }
    }
		    
    //Whether the tree is currently ticking
    public override bool TickActive
    {
        get
        {
	        return tickActive;
        }
    }
	
	//Active context of the tree
	public override int ActiveContext
	{
	    get
	    {
		    return (int)activeContext;
	    }
	    set
	    {
		    activeContext = (BLBehaviourLibraryPets.ContextType)value;
	    }
	}
	
	//The frequency the tree is ticked
	public override float Frequency
	{
	    get
	    {
		    return 3f;
	    }
	}
	
	//ID of the active agent
	public override int ActiveID
	{
	    get
	    {
		    return activeID;
	    }
	}
	
	//String of the active agent
	public override string ActiveStringParameter
	{
	    get
	    {
		    return activeStringParameter;
	    }
	}
	
	//Float value of the active agent
	public override float ActiveFloatParameter
	{
	    get
	    {
		    return activeFloatParameter;
	    }
	}
	
	//Currently active agent
	public override IAgent ActiveAgent
	{
	    get
	    {
		    return activeAgent;
	    }
	}
	
	//Currently active data
	public override object ActiveData	
	{
	    get
	    {
		    return activeData;
	    }
	}

	//Last immediately ticked behaviour
	public override int LastTicked
	{
	    get
	    {
		    return lastTicked;
	    }
	}

	//Last immediately ticked action
	public override int LastTickedAction
	{
	    get
	    {
		    return (int)lastTickedAction;
	    }
	    set
	    {
		    lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
		    // Keeps lastTicked in step, so LastTicked reports the action or decorator written most
		    // recently. Leaves write this on sender right after each TickAgent call.
		    lastTicked = (int)lastTickedAction;
	    }
	}
	
	//Last immediately ticked decorator
	public override int LastTickedDecorator
	{
	    get
	    {
		    return (int)lastTickedDecorator;
	    }
	    set
	    {
		    lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
		    lastTicked = (int)lastTickedDecorator;
	    }
	}

	//Last tick's game time
	public override float LastTickTime
	{
	    get
	    {
		    return lastTickTime;
	    }
	}
	
	//The fully qualified, unique name of the tree asset
    public override string Name
    {
        get
        {
            return "SPIDER/SpiderWander";
        }
    }
    
    //Debug
    public override string ToString()
    {
        return Name;
    }
		    
    //The currently ticked component		
    public override int ActiveComponent
    {
	    get
	    {
		    return activeComponent;
	    }
    }
	
	//Whether the current action is initializing
	public override bool TickInit
	{
	    get
	    {
		    return init;
	    }
	}
	
	//The active reference tree
	public override Tree ActiveReferenceTree
	{
	    get
	    {
		    return activeReferenceTree;
	    }
	}
	
	//Blackboard data size
	public override int DataSize
	{
	    get
	    {
		    return 101;
	    }
	}
	
	//Debug information
	public override bool DebugAvailable
	{
	    get
	    {
		    return false;
	    }
	}
	
	//Asset data
	public override byte[] AssetData
	{
	    get
	    {
		return null;
	    }
	}
	
	//Plug-in Access
	public override bool Plugged
	{
		get
		{
			// The getter always returns true, and the setter discards the assigned value.
			return true;
		}
		set
		{
		}
	}
	
	//Library to action implementation alias
	private void SetActiveComponent(int id)
	{
		// The switch has only a default branch, so every node sets activeReferenceTree to null; no
		// node here refers to another tree.
		activeComponent = id;
		switch(id)
		{
		default:
			activeReferenceTree = null;
			break;
		}
	}

	//Execution of the behaviour tree
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Marks the tick as active before anything else so a Reset issued from inside the
		// evaluation is deferred, not run against half-updated node state.
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		
		lastTickTime = Resources.Time;
	
		// The whole tree is evaluated through the root node 0. Its result is returned unchanged
		// after cleanup.
		BehaveResult result = Tick0(sender);
		
		// Agent and data are cleared before tickActive drops, so they are null by the time any
		// deferred reset runs with the original arguments.
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		// Runs the reset that was requested during Tick0. This happens only now, after tickActive
		// is false, so Reset does not defer again.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	//Reset of the behaviour tree
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Called during a Tick, Reset only records the request; Tick performs it after evaluation.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}

		// Clears the request first, so one reset satisfies any number of requests made during the
		// same tick.
		resetRequest = false;

		activeAgent = agent;
		activeData = data;
		
		// Cascades from the root. It reaches only nodes whose rst flag shows they ran since their
		// last reset.
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;		
	}
	
	//Execution of the agent tick forwards
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult returnValue = BehaveResult.Success;
		
		// These values stay visible through ActiveID, TickInit, ActiveStringParameter and
		// ActiveFloatParameter while the delegate or agent Tick runs.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
		case 25:
			// The init delegate runs only on a fresh start (init true). A Failure result returns
			// Failure without ticking. Otherwise the tick delegate runs, or the agent's Tick if
			// none is set. The same pattern repeats for each case below.
			if((init) && (AIFStop != null) && (AIFStop(sender) == BehaveResult.Failure))
				returnValue = BehaveResult.Failure;
			else
			{			
				if(ATFStop != null)
					returnValue = ATFStop(sender);
				else
					returnValue = sender.ActiveAgent.Tick(sender);		
			}
			break;
		case 23:
			if((init) && (AIFStartAnimation != null) && (AIFStartAnimation(sender) == BehaveResult.Failure))
				returnValue = BehaveResult.Failure;
			else
			{			
				if(ATFStartAnimation != null)
					returnValue = ATFStartAnimation(sender);
				else
					returnValue = sender.ActiveAgent.Tick(sender);		
			}
			break;
		case 29:
			if((init) && (AIFWait != null) && (AIFWait(sender) == BehaveResult.Failure))
				returnValue = BehaveResult.Failure;
			else
			{			
				if(ATFWait != null)
					returnValue = ATFWait(sender);
				else
					returnValue = sender.ActiveAgent.Tick(sender);		
			}
			break;
		case 24:
			if((init) && (AIFstop != null) && (AIFstop(sender) == BehaveResult.Failure))
				returnValue = BehaveResult.Failure;
			else
			{			
				if(ATFstop != null)
					returnValue = ATFstop(sender);
				else
					returnValue = sender.ActiveAgent.Tick(sender);		
			}
			break;
		case 30:
			if((init) && (AIFWalkRandomDir != null) && (AIFWalkRandomDir(sender) == BehaveResult.Failure))
				returnValue = BehaveResult.Failure;
			else
			{			
				if(ATFWalkRandomDir != null)
					returnValue = ATFWalkRandomDir(sender);
				else
					returnValue = sender.ActiveAgent.Tick(sender);		
			}
			break;
		case 32:
			if((init) && (DIFDuration != null) && (DIFDuration(sender) == BehaveResult.Failure))
				returnValue = BehaveResult.Failure;
			else
			{			
				if(DTFDuration != null)
					returnValue = DTFDuration(sender);
				else
					returnValue = sender.ActiveAgent.Tick(sender);		
			}
			break;
		default:
			// An id with no case logs an error and fails the leaf, so an unmapped action makes its
			// sequence fail.
			Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			returnValue = BehaveResult.Failure;
			break;
		}
		
		// Restores the idle values. The init field is left as set.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return returnValue;
	}
	
	//Execution of the agent reset forwards
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// Same dispatch as TickAgent but with the reset delegates. There is no init step and no
		// error for unknown ids.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
		case 25:
			if(ARFStop != null)
			{
				// When a reset delegate handles the id, the method returns after clearing only
				// activeID.
				ARFStop(sender);		
				activeID = -1;
				return;
			}
			break;
		case 23:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);		
				activeID = -1;
				return;
			}
			break;
		case 29:
			if(ARFWait != null)
			{
				ARFWait(sender);		
				activeID = -1;
				return;
			}
			break;
		case 24:
			if(ARFstop != null)
			{
				ARFstop(sender);		
				activeID = -1;
				return;
			}
			break;
		case 30:
			if(ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);		
				activeID = -1;
				return;
			}
			break;
		case 32:
			if(DRFDuration != null)
			{
				DRFDuration(sender);		
				activeID = -1;
				return;
			}
			break;
		}
		
		// Reached when the id has no case or its reset delegate is null; the agent's own Reset
		// handles it.
		sender.ActiveAgent.Reset(sender);
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}	
	
	//Set init forward delegates
	public override bool SetInitForward(int id, TickForward init)
	{
		// Stores the delegate for a known id, and null is accepted. Returns false for any other id
		// and changes nothing. SetTickForward and SetResetForward follow the same rule.
		switch(id)
		{
		case 25:
			AIFStop = init;
			break;
		case 23:
			AIFStartAnimation = init;
			break;
		case 29:
			AIFWait = init;
			break;
		case 24:
			AIFstop = init;
			break;
		case 30:
			AIFWalkRandomDir = init;
			break;
		case 32:
			DIFDuration = init;
			break;
		default:
			return false;
		}
		return true;
	}
	
	//Set tick forward delegates
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 25:
			ATFStop = tick;
			break;
		case 23:
			ATFStartAnimation = tick;
			break;
		case 29:
			ATFWait = tick;
			break;
		case 24:
			ATFstop = tick;
			break;
		case 30:
			ATFWalkRandomDir = tick;
			break;
		case 32:
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	//Set reset forward delegates
	public override bool SetResetForward(int id, ResetForward reset) 
	{
		switch(id)
		{
		case 25:
			ARFStop = reset;
			break;
		case 23:
			ARFStartAnimation = reset;
			break;
		case 29:
			ARFWait = reset;
			break;
		case 24:
			ARFstop = reset;
			break;
		case 30:
			ARFWalkRandomDir = reset;
			break;
		case 32:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	//Reflect forwards from agent
	public override void ReflectForwards(object target) 
	{
		// A null target binds nothing.
		if(target == null)
			return;
		// Hands each id with its name string to the base Tree implementation, one call per id that
		// has delegate fields.
		base.ReflectForwards(target, 25, "StopAction");
		base.ReflectForwards(target, 23, "StartAnimationAction");
		base.ReflectForwards(target, 29, "WaitAction");
		base.ReflectForwards(target, 24, "stopAction");
		base.ReflectForwards(target, 30, "WalkRandomDirAction");
		base.ReflectForwards(target, 32, "DurationDecorator");
	}			
	
	//Reset forwards
	public override void ResetForwards(object target)
	{	
		// Passes each of the 18 delegate fields (three per id) by ref to Resources.ClearDelegate
		// together with target.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFstop, target);
		Resources.ClearDelegate<TickForward>(ref ATFstop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFstop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}					
	
	//Tick function of the Unity tree 'Entry'
	BehaveResult Tick0(Tree sender)
	{
		// Flags the root as touched so the Reset0 cascade runs after this tick.
		rst0 = true;
		//Execution
		SetActiveComponent(0);
		
		// A branch is chosen only when the root starts fresh. While the chosen branch keeps
		// returning Running, init0 stays false and later ticks resume that branch without asking
		// the agent again.
		if(init0)
		{
			// The agent's SelectTopPriority answer, cast to PriorityType, decides the branch; the
			// int array is passed as-is. For example, PriorityOutput3 sets idx0 to 9, so Tick9
			// runs now and on every later tick until it finishes.
			switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 2, 3, 0, 1, 2, 3}))
			{
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
					idx0 = 5;
					break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput3:
					idx0 = 9;
					break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput4:
					idx0 = 13;
					break;
				// Unknown or any other value fails the tick at once, leaving idx0 and init0
				// unchanged.
				case BLBehaviourLibraryPets.PriorityType.Unknown:
				default:
					return BehaveResult.Failure;
			}
		}
		
		// Stays Failure if idx0 matches none of the four node numbers.
		BehaveResult result = BehaveResult.Failure;
		
		switch(idx0)
		{
		case 1: //Tick1
			result = Tick1(sender);
			break;
		case 5: //Tick5
			result = Tick5(sender);
			break;
		case 9: //Tick9
			result = Tick9(sender);
			break;
		case 13: //Tick13
			result = Tick13(sender);
			break;
		}

		switch(result)
		{
		//Continue
		case BehaveResult.Success:
			// A finished branch resets the root, which sets init0 back to true, so the next tick
			// chooses a branch again.
			Reset0(sender);
			return BehaveResult.Success;
	
		//Failure
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
	
		//Running
		case BehaveResult.Running:
			// Locks in the current branch for the following ticks.
			init0 = false;
			return BehaveResult.Running;
		
		default:
			return BehaveResult.Failure;
		}
	}
		
	//Reset function of the Unity tree 'Entry'
	void Reset0(Tree sender)
	{
		// Nothing to undo unless Tick0 ran since the last reset.
		if(!rst0)
			return;
		// Clears the branch choice and then resets all four sequences. Each child's own rst guard
		// skips the ones that never ran.
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		Reset9(sender);
		Reset13(sender);
		rst0 = false;
	}
	
	//Tick function of the Unity tree 'sequence_phase1'
	BehaveResult Tick1(Tree sender)
	{
		// Sequence node: idx1 selects which of its three children runs.
		rst1 = true;
		//Execution
		SetActiveComponent(1);
		
		BehaveResult result1;
		switch(idx1)
		{
		case 0: //SetBehaviourStop
			result1 = Tick2(sender);
			break;
		case 1: //play_idle
			result1 = Tick3(sender);
			break;
		case 2: //SetBehaviourWait
			result1 = Tick4(sender);
			break;
		// Unreachable from Tick1's own updates, since idx1 reaching 3 already resets. Any other
		// value finishes the sequence as Success.
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}

		switch(result1)
		{
		//Continue
		case BehaveResult.Success:
			// Moves to the next child only on Success. A Running child keeps idx1, so the next
			// tree tick resumes at the same child.
			idx1++;
			if(idx1 >= 3)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			else
			{
				// Re-enters Tick1 so the next child starts in the same call. Trace: idx1 0, Stop
				// succeeds, idx1 becomes 1 and Tick1 runs play_idle. If that succeeds, idx1
				// becomes 2 and Wait starts. If Wait returns Running, Running propagates up and
				// the next tree tick resumes at idx1 2. Case 2 is never reached here because idx1
				// 3 returns earlier.
				switch(idx1 - 1)
				{
				case 0: //SetBehaviourStop
					return Tick1(sender);
				case 1: //play_idle
					return Tick1(sender);
				case 2: //SetBehaviourWait
					return Tick1(sender);
				default:
					return BehaveResult.Running;
				}
			}
		
		//Failure
		case BehaveResult.Failure:
			// Any child failure resets the whole sequence, so a later run starts again from the
			// stop step.
			Reset1(sender);
			return BehaveResult.Failure;
		
		default:
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'sequence_phase1'
	void Reset1(Tree sender)
	{
		// Puts the sequence back at its first child and resets each child that ran.
		if(!rst1)
			return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst1 = false;
	}
	
	//Tick function of the Unity tree 'SetBehaviourStop'
	BehaveResult Tick2(Tree sender)
	{
		// Leaf node: one action ticked through the sender's TickAgent.
		rst2 = true;
		//Execution
		SetActiveComponent(2);
		// init2 tells TickAgent whether this is the first tick of a run. The empty string and 0 go
		// to the action as its parameters.
		BehaveResult result1Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init2, sender, string.Empty, 0f);
		// Written on sender, not this tree, after the action returns.
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;

		// Stays false only while the action is Running, so the init delegate runs once per run.
		// Success or Failure also set it true through Reset2.
		init2 = !(result1Local == BehaveResult.Running);

		switch(result1Local)
		{
		//Success
		case BehaveResult.Success:
			// A finished action resets itself, which also calls ResetAgent for the same id and
			// parameters.
			Reset2(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'SetBehaviourStop'
	void Reset2(Tree sender)
	{
		if(!rst2)
			return;
		// The reset passes the same parameters as the tick, so the agent or reset delegate sees
		// the same string and float.
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0f);
		rst2 = false;
	}
	
	//Tick function of the Unity tree 'play_idle'
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		//Execution
		SetActiveComponent(3);
		// Same leaf pattern as node 2, passing the string "idle" to StartAnimation.
		BehaveResult result2Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init3, sender, "idle", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;

		init3 = !(result2Local == BehaveResult.Running);

		switch(result2Local)
		{
		//Success
		case BehaveResult.Success:
			Reset3(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'play_idle'
	void Reset3(Tree sender)
	{
		if(!rst3)
			return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "idle", 0f);
		rst3 = false;
	}
	
	//Tick function of the Unity tree 'SetBehaviourWait'
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		//Execution
		SetActiveComponent(4);
		// Wait receives 2 as its float parameter. Reset4 passes the same value.
		BehaveResult result3Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init4, sender, string.Empty, 2f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;

		init4 = !(result3Local == BehaveResult.Running);

		switch(result3Local)
		{
		//Success
		case BehaveResult.Success:
			Reset4(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'SetBehaviourWait'
	void Reset4(Tree sender)
	{
		if(!rst4)
			return;
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty, 2f);
		rst4 = false;
	}
	
	//Tick function of the Unity tree 'sequence_phase2'
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		//Execution
		SetActiveComponent(5);
		
		BehaveResult result4;
		switch(idx5)
		{
		case 0: //SetBehaviourStop
			result4 = Tick6(sender);
			break;
		case 1: //play_taunt
			result4 = Tick7(sender);
			break;
		case 2: //SetBehaviourWait
			result4 = Tick8(sender);
			break;
		default:
			Reset5(sender);
			return BehaveResult.Success;
		}

		switch(result4)
		{
		//Continue
		case BehaveResult.Success:
			idx5++;
			if(idx5 >= 3)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			else
			{
				// After the stop or the taunt succeeds, Tick5 re-enters at once. All three
				// children can finish in one tree tick if none returns Running.
				switch(idx5 - 1)
				{
				case 0: //SetBehaviourStop
					return Tick5(sender);
				case 1: //play_taunt
					return Tick5(sender);
				default:
					return BehaveResult.Running;
				}
			}
		
		//Failure
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		
		default:
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'sequence_phase2'
	void Reset5(Tree sender)
	{
		if(!rst5)
			return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst5 = false;
	}
	
	//Tick function of the Unity tree 'SetBehaviourStop'
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		//Execution
		SetActiveComponent(6);
		BehaveResult result5Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;

		init6 = !(result5Local == BehaveResult.Running);

		switch(result5Local)
		{
		//Success
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'SetBehaviourStop'
	void Reset6(Tree sender)
	{
		if(!rst6)
			return;
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0f);
		rst6 = false;
	}
	
	//Tick function of the Unity tree 'play_taunt'
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		//Execution
		SetActiveComponent(7);
		// Passes "taunt" to StartAnimation. Reset7 passes the same string.
		BehaveResult result6Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init7, sender, "taunt", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;

		init7 = !(result6Local == BehaveResult.Running);

		switch(result6Local)
		{
		//Success
		case BehaveResult.Success:
			Reset7(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'play_taunt'
	void Reset7(Tree sender)
	{
		if(!rst7)
			return;
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "taunt", 0f);
		rst7 = false;
	}
	
	//Tick function of the Unity tree 'SetBehaviourWait'
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		//Execution
		SetActiveComponent(8);
		// This wait passes 0.1, unlike the 2 used by node 4.
		BehaveResult result7Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init8, sender, string.Empty, 0.1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;

		init8 = !(result7Local == BehaveResult.Running);

		switch(result7Local)
		{
		//Success
		case BehaveResult.Success:
			Reset8(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'SetBehaviourWait'
	void Reset8(Tree sender)
	{
		if(!rst8)
			return;
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty, 0.1f);
		rst8 = false;
	}
	
	//Tick function of the Unity tree 'sequence_phase3'
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		//Execution
		SetActiveComponent(9);
		
		BehaveResult result8;
		switch(idx9)
		{
		case 0: //SetBehaviourStop
			result8 = Tick10(sender);
			break;
		case 1: //play_jump
			result8 = Tick11(sender);
			break;
		case 2: //SetBehaviourWait
			result8 = Tick12(sender);
			break;
		default:
			Reset9(sender);
			return BehaveResult.Success;
		}

		switch(result8)
		{
		//Continue
		case BehaveResult.Success:
			idx9++;
			if(idx9 >= 3)
			{
				Reset9(sender);
				return BehaveResult.Success;
			}
			else
			{
				// Only a successful jump chains straight into the next child. After the stop step
				// succeeds, the default returns Running, so play_jump first runs on the following
				// tree tick.
				switch(idx9 - 1)
				{
				case 1: //play_jump
					return Tick9(sender);
				default:
					return BehaveResult.Running;
				}
			}
		
		//Failure
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		
		default:
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'sequence_phase3'
	void Reset9(Tree sender)
	{
		if(!rst9)
			return;
		idx9 = 0;
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		rst9 = false;
	}
	
	//Tick function of the Unity tree 'SetBehaviourStop'
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		//Execution
		SetActiveComponent(10);
		// Uses ActionType.stop, a different enum member from the Stop used by nodes 2, 6 and 14.
		// Its init, tick and reset go through whatever id that member carries.
		BehaveResult result9Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.stop, init10, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.stop;

		init10 = !(result9Local == BehaveResult.Running);

		switch(result9Local)
		{
		//Success
		case BehaveResult.Success:
			Reset10(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'SetBehaviourStop'
	void Reset10(Tree sender)
	{
		if(!rst10)
			return;
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.stop, sender, string.Empty, 0f);
		rst10 = false;
	}
	
	//Tick function of the Unity tree 'play_jump'
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		//Execution
		SetActiveComponent(11);
		// Passes "jump" to StartAnimation. Reset11 passes the same string.
		BehaveResult result10Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init11, sender, "jump", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;

		init11 = !(result10Local == BehaveResult.Running);

		switch(result10Local)
		{
		//Success
		case BehaveResult.Success:
			Reset11(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'play_jump'
	void Reset11(Tree sender)
	{
		if(!rst11)
			return;
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "jump", 0f);
		rst11 = false;
	}
	
	//Tick function of the Unity tree 'SetBehaviourWait'
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		//Execution
		SetActiveComponent(12);
		BehaveResult result11Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init12, sender, string.Empty, 0.1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;

		init12 = !(result11Local == BehaveResult.Running);

		switch(result11Local)
		{
		//Success
		case BehaveResult.Success:
			Reset12(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'SetBehaviourWait'
	void Reset12(Tree sender)
	{
		if(!rst12)
			return;
		init12 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty, 0.1f);
		rst12 = false;
	}
	
	//Tick function of the Unity tree 'sequence_movement'
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		//Execution
		SetActiveComponent(13);
		
		BehaveResult result12;
		switch(idx13)
		{
		case 0: //SetBehaviourStop
			result12 = Tick14(sender);
			break;
		case 1: //play_walk
			result12 = Tick15(sender);
			break;
		case 2: //Tick Duration
			result12 = Tick16(sender);
			break;
		default:
			Reset13(sender);
			return BehaveResult.Success;
		}

		switch(result12)
		{
		//Continue
		case BehaveResult.Success:
			idx13++;
			if(idx13 >= 3)
			{
				Reset13(sender);
				return BehaveResult.Success;
			}
			else
			{
				// Stop and play_walk chain straight into the next child. The Duration step, once
				// it succeeds, brings idx13 to 3, which is handled above.
				switch(idx13 - 1)
				{
				case 0: //SetBehaviourStop
					return Tick13(sender);
				case 1: //play_walk
					return Tick13(sender);
				default:
					return BehaveResult.Running;
				}
			}
		
		//Failure
		case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Failure;
		
		default:
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'sequence_movement'
	void Reset13(Tree sender)
	{
		if(!rst13)
			return;
		idx13 = 0;
		Reset14(sender);
		Reset15(sender);
		Reset16(sender);
		rst13 = false;
	}
	
	//Tick function of the Unity tree 'SetBehaviourStop'
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		//Execution
		SetActiveComponent(14);
		BehaveResult result13Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init14, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;

		init14 = !(result13Local == BehaveResult.Running);

		switch(result13Local)
		{
		//Success
		case BehaveResult.Success:
			Reset14(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset14(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'SetBehaviourStop'
	void Reset14(Tree sender)
	{
		if(!rst14)
			return;
		init14 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0f);
		rst14 = false;
	}
	
	//Tick function of the Unity tree 'play_walk'
	BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		//Execution
		SetActiveComponent(15);
		// Passes "walk" to StartAnimation. Reset15 passes the same string.
		BehaveResult result14Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init15, sender, "walk", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;

		init15 = !(result14Local == BehaveResult.Running);

		switch(result14Local)
		{
		//Success
		case BehaveResult.Success:
			Reset15(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset15(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'play_walk'
	void Reset15(Tree sender)
	{
		if(!rst15)
			return;
		init15 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "walk", 0f);
		rst15 = false;
	}
	
	//Tick function of the Unity tree 'Tick Duration'
	BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		//Execution
		SetActiveComponent(16);
		// Decorator node: the Duration decorator is ticked with float parameter 1.5, and its
		// result decides how the WalkRandomDir child is handled. Unlike leaves, init16 is not
		// derived from this result; it is set false on Running and true only by Reset16.
		BehaveResult result15Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, init16, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.Duration;

		switch(result15Local)
		{
		//Continue
		case BehaveResult.Success:
			// Decorator Success: the child runs, and its Success or Failure becomes this node's
			// result after a reset. A Running child keeps the node Running.
			switch(Tick17(sender))
			{
			//Success
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			
			//Failure
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
				
			//Running
			default:
				init16 = false;
				return BehaveResult.Running;
			}
				
		//Failure
		case BehaveResult.Failure:	
			// Decorator Failure ends the node with Success, not Failure, so the movement sequence
			// completes. Reset16 also resets the child.
			Reset16(sender);
			return BehaveResult.Success;		
				
		//Running
		default:
			// While the decorator is Running, the child is ticked every tree tick whatever its
			// outcome, and the node stays Running.
			switch(Tick17(sender))
			{
			//Success
			case BehaveResult.Success:
			//Failure
			case BehaveResult.Failure:
				// A child that finished already reset itself inside Tick17, which cleared rst17,
				// so this call returns immediately. The child starts fresh on the next tick.
				Reset17(sender);
				break;
			}
			// Marks the decorator as past its first tick, so TickAgent no longer runs its init
			// delegate.
			init16 = false;
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree 'Tick Duration'
	void Reset16(Tree sender)
	{
		if(!rst16)
			return;
		// Resets the decorator through ResetAgent with the same 1.5 and then its child, so the
		// child never outlives the decorator's run.
		init16 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, sender, string.Empty, 1.5f);
		Reset17(sender);
		rst16 = false;
	}
	
	//Tick function of the Unity tree ''
	BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		//Execution
		SetActiveComponent(17);
		// Child of the Duration decorator: WalkRandomDir with float parameter 0.5, following the
		// usual leaf pattern.
		BehaveResult result16Local = (BehaveResult)sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir, init17, sender, string.Empty, 0.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir;

		init17 = !(result16Local == BehaveResult.Running);

		switch(result16Local)
		{
		//Success
		case BehaveResult.Success:
			Reset17(sender);
			return BehaveResult.Success;
		
		//Failure
		case BehaveResult.Failure:
			Reset17(sender);
			return BehaveResult.Failure;
		
		//Running
		case BehaveResult.Running:
		default:	
			return BehaveResult.Running;
		}
	}
		
	//Reset function of the Unity tree ''
	void Reset17(Tree sender)
	{
		if(!rst17)
			return;
		init17 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir, sender, string.Empty, 0.5f);
		rst17 = false;
	}
			
}

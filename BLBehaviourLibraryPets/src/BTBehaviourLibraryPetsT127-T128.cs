/*
 * Defines two behaviour-tree classes that run the same two-step sequence: a StartAnimation action
 * with string parameter "Run" and float 0, then a SeekTarget action with an empty string and float
 * 1. The two classes differ only in the Name they report. Tick records the agent and data and runs
 * the sequencer Tick0, which picks the leaf Tick1 or Tick2 by the index idx0. Each leaf calls
 * TickAgent on the sender tree, which dispatches by action id to installed forward delegates or
 * falls back to the agent's own Tick. Resets run back down through Reset0, Reset1, Reset2 and
 * ResetAgent, and rst flags limit them to nodes ticked since their last reset; a Reset that
 * arrives while Tick is running is deferred until Tick finishes.
 */
using Behave.Runtime;
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Tree named "SNOWMAN/ChaseEnemy" that runs StartAnimation("Run") and then SeekTarget with float
/// parameter 1. It succeeds only when both succeed, and it fails as soon as either fails.
/// </summary>
public class BTBehaviourLibraryPetsT127 : Tree
{
	/// <summary>
	/// Parameter of the action that TickAgent or ResetAgent is dispatching. It is set on entry and
	/// put back to 0 on the normal exit paths, so agents can read it through ActiveFloatParameter
	/// during the call.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Valid only inside Tick or Reset, which set it on entry and null it again before returning.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Sampled from Resources.Time at the start of every Tick, before the sequence runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and the LastTickedDecorator setters, so it holds
	/// whichever of the two was assigned most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running Tick0; Reset reads it to decide whether to act now or defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick checks it after the tick ends and then
	/// performs the reset.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag from the latest TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Per-action forwards: the AIF delegate runs when an action starts (init true), the ATF
	/// delegate replaces the agent's Tick, and the ARF delegate replaces the agent's Reset. Any of
	/// them may be null.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	
	/// <summary>
	/// Index of the sequencer's current child: 0 is StartAnimation and 1 is SeekTarget. It is reset
	/// to 0 by Reset0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rst flag is set when its node is ticked and cleared by its reset, so a reset of a node
	/// that was not ticked does nothing.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	
	/// <summary>
	/// Starts at -1. It then takes the id of the last component entered: 0 for the sequencer, 1 and
	/// 2 for the leaves.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// True when the matching leaf's next tick is its first since it finished or was reset. It is
	/// passed as the init argument to TickAgent.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	
	/// <summary>
	/// Clears the per-run state, initialises the runtime core and the base tree with the agent, and
	/// binds forwards found on the agent when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPetsT127(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Behave.Runtime.Core.Init();
		if (resetRequest)
		{
			
		}
		base.Init(agent);
		if (reflectAgent)
		{
			// Runs after base.Init, so the tree is initialised before any delegate is bound to it.
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Reflects forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryPetsT127(IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Builds a tree with no agent. Neither base.Init nor ReflectForwards runs, so forwards can
	/// only come from the Set*Forward methods.
	/// </summary>
	internal BTBehaviourLibraryPetsT127()
	{
		Behave.Runtime.Core.Init();
	}
	
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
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
			// Casts any int to ContextType without a range check. Reset sets it back to Unknown.
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	
	public override float Frequency
	{
	    get
	    {
	        return 10f;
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
    	// Also copies the value into lastTicked. For example, setting the action to SeekTarget
    	// makes LastTicked return SeekTarget's integer value until a decorator is set.
    	set
    	{
    		lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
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
    		lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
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
    
    /// <summary>
    /// Returned by ToString as well, so logs and debuggers show this path-like string.
    /// </summary>
    public override string Name
    {
        get
        {
            return "SNOWMAN/ChaseEnemy";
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
	        return 46;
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
		// The setter ignores its value, so Plugged always reads true.
		set
		{
			
		}
	}
	
	/// <summary>
	/// Records which component is being ticked. activeReferenceTree is always left null, since no
	/// component here delegates to another tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
	    activeComponent = id;
        switch (id)
        {
        
        }
        activeReferenceTree = null;
	}
	
	/// <summary>
	/// Brackets one pass of the sequence. The agent and data are visible through ActiveAgent and
	/// ActiveData only during Tick0, and tickActive makes any Reset issued meanwhile wait.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult res = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        
        // Runs a reset deferred during the tick. Because tickActive is already false, Reset takes
        // its immediate path this time.
        if (resetRequest)
    	{
    		Reset(agent, sender, data);
    	}
    	
        return res;
    }
    
    /// <summary>
    /// When called during a tick, it only flags resetRequest and returns; Tick then calls it again
    /// afterwards. Otherwise it resets the sequence through Reset0 with the given agent and data in
    /// scope.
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
        // Clears the last-ticked action, the last-ticked decorator and the context only after
        // Reset0, since a reset forward may still read them.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        
    }
    
    /// <summary>
    /// Dispatches one action tick by id and returns its result. An unknown id logs an error and
    /// returns Failure.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult res = BehaveResult.Success;
        
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch (id)
        {
        	case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
        		// The init forward runs only on the first tick of an action. Failure skips the
        		// tick step entirely, and any other result falls through to the tick step in the
        		// same call.
        		if ((init) && AIFStartAnimation != null)
        		{
        			if (AIFStartAnimation(sender) == BehaveResult.Failure)
        			{
        				res = BehaveResult.Failure;
        				break;
        			}
        		}
        		// A tick forward, when present, replaces the agent's own Tick for this action.
        		if (ATFStartAnimation != null)
        		{
        			res = ATFStartAnimation(sender);
        			break;
        		}
        		// The fallback asks the sender's ActiveAgent. That agent is set only while the
        		// sender is inside its own Tick, so this path expects the call to come from there.
        		res = sender.ActiveAgent.Tick(sender);
        		break;
        	case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
        		if ((init) && AIFSeekTarget != null)
        		{
        			if (AIFSeekTarget(sender) == BehaveResult.Failure)
        			{
        				res = BehaveResult.Failure;
        				break;
        			}
        		}
        		if (ATFSeekTarget != null)
        		{
        			res = ATFSeekTarget(sender);
        			break;
        		}
        		res = sender.ActiveAgent.Tick(sender);
        		break;
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                res = BehaveResult.Failure;
                break;
        }
        
        // Clears the dispatch state so that ActiveID reads -1 between calls.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        
        return res;
    }
    
    /// <summary>
    /// Resets one action by id. A registered reset forward is used instead of the agent's Reset; an
    /// id without a forward, including an unknown id, goes to the agent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
    	activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    // This early return clears only activeID, not the string and float parameters.
                    activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        
        // Reached when the id has no reset forward.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the delegate for StartAnimation or SeekTarget and returns true. Any other id returns
    /// false and changes nothing. Passing null removes the forward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {        
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
                AIFSeekTarget = init;
                break;
            default:
				return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id rule as SetInitForward, applied to the per-tick replacement delegates.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
                ATFSeekTarget = tick;
                break;
            default:
				return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id rule, applied to the delegates used by ResetAgent.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
                ARFSeekTarget = reset;
                break;
            default:
				return false;
        }
        return true;
    }
    
    /// <summary>
    /// For a non-null target, asks the base class to bind each action id to the target's method
    /// named after the action with an "Action" suffix.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SeekTarget, "SeekTargetAction");
        }
    }
    

    /// <summary>
    /// Hands each of the six forward fields by reference to Resources.ClearDelegate together with
    /// the target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
    }
	
	/// <summary>
	/// Sequencer. It runs the child at idx0 and advances on Success. For example, if StartAnimation
	/// succeeds, idx0 becomes 1 and SeekTarget is ticked in the same call; if SeekTarget then
	/// returns Running, Running is returned and the next Tick resumes at idx0 1. If SeekTarget then
	/// succeeds, idx0 reaches 2 and everything resets.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
    {
        // Marks the sequencer as needing reset before any child runs, so Reset0 is not skipped if
        // a child fails.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult res;
        switch (idx0)
        {
            case 0: res = Tick1(sender);break;
case 1: res = Tick2(sender);break;
            // An idx0 outside 0..1 is treated as a finished sequence: the tree resets and reports
            // Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (res)
        {
            case BehaveResult.Success:
            idx0++;
            if (idx0>= 2)
            {
            	Reset0(sender);
				return BehaveResult.Success;
            }
            // After the first child succeeds, recursion ticks the second child immediately instead
            // of waiting a whole tick.
            if (idx0-1 == 0)
            {
            	return Tick0(sender);
            }
            return BehaveResult.Running;
        	// Any failure ends the whole sequence and resets idx0, so the next tick starts again
        	// at StartAnimation.
        	case BehaveResult.Failure:
        		Reset0(sender);
        		return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the index and both children. The children's own rst flags skip any child that already
    /// reset itself on Success or Failure, so ResetAgent runs only for a child left Running.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        // Ensures the next run restarts at the first child.
        idx0 = 0; //first access always through the sequencer
        Reset1(sender);
Reset2(sender);
        rst0 = false;
    }
    
    /// <summary>
    /// Leaf for StartAnimation. It ticks through the sender and records the action as last ticked,
    /// then resets itself on Success or Failure.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // Goes through sender.TickAgent rather than this tree's, so forwards registered on the
        // sender handle the action.
        BehaveResult res = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, @"Run", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation; 
        // Running keeps init1 false so later ticks skip the init forward; Success or Failure make
        // it true again for a fresh start.
        init1 = !(res == BehaveResult.Running);
        switch (res)
        {
        	case BehaveResult.Success:
        	    Reset1(sender);
        	    return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Restores init1 and lets the sender reset the action with the same parameters it was ticked
    /// with.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, @"Run", 0f);
        rst1 = false;
    }
    
    /// <summary>
    /// Leaf for SeekTarget, called with an empty string and float parameter 1 and otherwise handled
    /// like Tick1.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult res = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SeekTarget, init2, sender, string.Empty, 1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SeekTarget; 
        // Same init rule as for StartAnimation: only a Running result leaves the next call as a
        // continuation.
        init2 = !(res == BehaveResult.Running);
        switch (res)
        {
        	case BehaveResult.Success:
        	    Reset2(sender);
        	    return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Calls ResetAgent only when SeekTarget was ticked since its last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.SeekTarget, sender, string.Empty, 1f);
        rst2 = false;
    }
}

/// <summary>
/// Tree named "SNOWMAN/CollectLoot". It runs the same StartAnimation("Run") then SeekTarget(1)
/// sequence, with the same fields, dispatch and reset rules, as the ChaseEnemy tree.
/// </summary>
public class BTBehaviourLibraryPetsT128 : Tree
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
	/// <summary>
	/// Forward delegates per action. They are filled by SetInitForward, SetTickForward,
	/// SetResetForward or ReflectForwards, and cleared by ResetForwards.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	
	/// <summary>
	/// Sequencer position and reset markers; idx0 stays between 0 and 1 while a run is in progress.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// These flags start true, so the first tick of each leaf passes init true to TickAgent.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	
	/// <summary>
	/// Initialises the core and base tree with the agent, and reflects forwards from it when asked.
	/// </summary>
	internal BTBehaviourLibraryPetsT128(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Behave.Runtime.Core.Init();
		if (resetRequest)
		{
			
		}
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	internal BTBehaviourLibraryPetsT128(IAgent agent) : this(agent, true)
	{
	}
	
	internal BTBehaviourLibraryPetsT128()
	{
		Behave.Runtime.Core.Init();
	}
	
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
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
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	
	public override float Frequency
	{
	    get
	    {
	        return 10f;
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
    		lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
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
    		lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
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
    
    /// <summary>
    /// Reported by ToString as well; it is the only member whose value differs from the ChaseEnemy
    /// tree.
    /// </summary>
    public override string Name
    {
        get
        {
            return "SNOWMAN/CollectLoot";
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
	        return 46;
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
	    activeComponent = id;
        switch (id)
        {
        
        }
        activeReferenceTree = null;
	}
	
	/// <summary>
	/// Runs one pass of the sequence with agent and data in scope. A Reset called during that pass
	/// is replayed after it.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult res = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        
        if (resetRequest)
    	{
    		Reset(agent, sender, data);
    	}
    	
        return res;
    }
    
    /// <summary>
    /// Defers itself while tickActive is true. Otherwise it resets the sequence and then clears the
    /// last-ticked action, the last-ticked decorator and the context.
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
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        
    }
    
    /// <summary>
    /// The result starts as Success but every listed id overwrites it. Only the two action ids are
    /// accepted; others log an error and fail.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult res = BehaveResult.Success;
        
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch (id)
        {
        	case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
        		// An init forward's Success or Running result does not end the call; the tick step
        		// still runs afterwards.
        		if ((init) && AIFStartAnimation != null)
        		{
        			if (AIFStartAnimation(sender) == BehaveResult.Failure)
        			{
        				res = BehaveResult.Failure;
        				break;
        			}
        		}
        		if (ATFStartAnimation != null)
        		{
        			res = ATFStartAnimation(sender);
        			break;
        		}
        		res = sender.ActiveAgent.Tick(sender);
        		break;
        	case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
        		if ((init) && AIFSeekTarget != null)
        		{
        			if (AIFSeekTarget(sender) == BehaveResult.Failure)
        			{
        				res = BehaveResult.Failure;
        				break;
        			}
        		}
        		if (ATFSeekTarget != null)
        		{
        			res = ATFSeekTarget(sender);
        			break;
        		}
        		res = sender.ActiveAgent.Tick(sender);
        		break;
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                res = BehaveResult.Failure;
                break;
        }
        
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        
        return res;
    }
    
    /// <summary>
    /// Prefers a reset forward for the id; otherwise the sender's ActiveAgent performs the reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
    	activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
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
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Returns false and leaves every field unchanged for ids other than the two actions.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {        
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
                AIFSeekTarget = init;
                break;
            default:
				return false;
        }
        return true;
    }
    
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
                ATFSeekTarget = tick;
                break;
            default:
				return false;
        }
        return true;
    }
    
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
                ARFSeekTarget = reset;
                break;
            default:
				return false;
        }
        return true;
    }
    
    /// <summary>
    /// Does nothing for a null target. Otherwise it binds the "StartAnimationAction" and
    /// "SeekTargetAction" methods to their ids.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SeekTarget, "SeekTargetAction");
        }
    }
    

    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
    }
	
	/// <summary>
	/// Two-child sequencer. Success on the first child moves straight on to the second within the
	/// same call, and Failure from either child resets everything and fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult res;
        switch (idx0)
        {
            case 0: res = Tick1(sender);break;
case 1: res = Tick2(sender);break;
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (res)
        {
            case BehaveResult.Success:
            idx0++;
            if (idx0>= 2)
            {
            	Reset0(sender);
				return BehaveResult.Success;
            }
            // True only when idx0 has just moved from 0 to 1, which makes the recursive call tick
            // SeekTarget at once.
            if (idx0-1 == 0)
            {
            	return Tick0(sender);
            }
            return BehaveResult.Running;
        	case BehaveResult.Failure:
        		Reset0(sender);
        		return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// A no-op unless the sequencer was ticked since its last reset. It sends idx0 back to 0 and
    /// resets only the children still marked by their rst flags.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        idx0 = 0; //first access always through the sequencer
        Reset1(sender);
Reset2(sender);
        rst0 = false;
    }
    
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult res = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, @"Run", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation; 
        // Leaves init1 false only while StartAnimation keeps returning Running.
        init1 = !(res == BehaveResult.Running);
        switch (res)
        {
        	case BehaveResult.Success:
        	    Reset1(sender);
        	    return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, @"Run", 0f);
        rst1 = false;
    }
    
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // SeekTarget runs with an empty string parameter and float parameter 1. The same values
        // are passed again on reset.
        BehaveResult res = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SeekTarget, init2, sender, string.Empty, 1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SeekTarget; 
        init2 = !(res == BehaveResult.Running);
        switch (res)
        {
        	case BehaveResult.Success:
        	    Reset2(sender);
        	    return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Restores init2 so that a fresh SeekTarget start calls its init forward again.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.SeekTarget, sender, string.Empty, 1f);
        rst2 = false;
    }
}

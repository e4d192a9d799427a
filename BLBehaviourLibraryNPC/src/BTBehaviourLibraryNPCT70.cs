using System;
using Behave.Runtime;

/// <summary>
/// This class is automatically created by Behave
/// do not modify it as it will be overwritten
/// the next time Behave compiles the Behaviour Tree
/// 
/// Behaviour tree root branch:NPC/SourceOfLifeEvade
/// </summary>
public class BTBehaviourLibraryNPCT70 : Tree
{
	#region Fields
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	#endregion
	
	#region Constructors and destructors
	
	internal BTBehaviourLibraryNPCT70(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		// A true init flag makes the first TickAgent call for that node pass init, so its Init
		// forward runs before the node's first tick.
		init1 = true;
		init2 = true;
		
		Behave.Runtime.Core.Init();
		
		if (resetRequest)
		{
		}
		
		// Forwards are bound only after Init, and only when reflectAgent is true; otherwise they
		// must be set by hand through the Set*Forward methods.
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
    /// <summary>
    /// Shorthand that always reflects the agent's forwards.
    /// </summary>
    internal BTBehaviourLibraryNPCT70(IAgent agent) :
        this(agent, true)
	{
	}
	
	/// <summary>
	/// Creates a simple instance of the Behaviour Tree, afterwards it can only be updated with .Update()
	/// </summary>
	internal BTBehaviourLibraryNPCT70() :
		base()
	{
		Behave.Runtime.Core.Init();
	}
	#endregion
	
	#region Properties

	/// <summary>
	/// Gets an enum containing all the actions used in this tree
	/// </summary>
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}
    
	/// <summary>
	/// Gets if the tree is currently ticking
	/// </summary>
	public override bool TickActive
    {
        get { return tickActive; }
    }
	
	/// <summary>
	/// Gets/Sets the current Context in the tree, used to switch Attach-components
	/// </summary>
	public override int ActiveContext
    {
        get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
    }
	
	/// <summary>
	/// Gets the Frequency attribute value set in the BehaveAssetInspector
	/// </summary>
	public override float Frequency
	{
		get { return 1f; }
	}
	
    /// <summary>
    /// Gets the currently ticking node (-1 if no node is active).
    /// </summary>
    public override int ActiveID
    {
        get { return activeID; }
    }
	
    /// <summary>
    /// Gets the string parameter passed along with the ticking node.
    /// </summary>    
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }
	

	
    /// <summary>
    /// Gets the float parameter passed along with the ticking node.
    /// </summary>  
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }
	

	
    /// <summary>
    /// Gets the object passed as idle context into tick.
    /// </summary>   
    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }
	
    /// <summary>
    /// Gets the optional context object passed into Tick.
    /// </summary>  
    public override object ActiveData
    {
        get { return activeData; }
    }
	

	
    /// <summary>
    /// Gets the last node ID that returned either Success or Failure.
    /// </summary>  
    public override int LastTicked
    {
        get { return lastTicked; }
    }
	
    /// <summary>
    /// Gets or sets the ID of the last tree Action that was called.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        // Setting the last action also overwrites lastTicked, so LastTicked holds whichever of
        // action or decorator was set most recently.
        set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }
    }

	
    /// <summary>
    /// Gets or sets the ID of the last tree Decorator that was called.
    /// </summary>    
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        // Same sharing as LastTickedAction: this write replaces lastTicked too.
        set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }

	
    /// <summary>
    /// Gets the time the behave tree was last ticked.
    /// </summary>  
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    /// <summary>
    /// Gets the name of the assigned Behaviour Tree
    /// </summary>
    public override string Name
    {
        get { return "NPC/SourceOfLifeEvade"; }
    }
    
    /// <summary>
    /// Gets the name of the assigned Behaviour Tree
    /// </summary>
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
	
	/// <summary>
	/// Gets the number of Cores in the Branch tree (used by the profiler)
	/// </summary>
	public override int DataSize
	{
		get { return 22 + 24; }
	}
	
	/// <summary>
	/// Gets if debugging is available
	/// </summary>
	public override bool DebugAvailable
	{
		get { return false; }
	}
	
	/// <summary>
	/// Gets the imported asset data (used with asset performance versions)
	/// Only assigned in 'Full' versions
	/// </summary>
	public override byte[] AssetData
	{
		get { return null; }
	}
	
	/// <summary>
	/// Determines if the tree has been assembled to include its debug-logic
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set {}
	}

	#endregion
	
	#region Tick code
	/// <summary>
	/// A function of the agent is ticking generating this node active
	/// </summary>
	private void SetActiveComponent(int id)
	{
		// This tree has no reference sub-trees, so the active reference tree is always cleared
		// whichever component becomes active.
		activeComponent = id;
		{
            int caseSwitch = id;
			activeReferenceTree = null;
		}
	}
	
	/// <summary>
	/// Evaluates the Behaviour Tree
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// While tickActive is true, Reset only records a request; the real reset waits until this
		// tick has unwound.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// The tick time is recorded before evaluation, so LastTickTime reflects the start of the
		// most recent tick.
		lastTickTime = Behave.Runtime.Resources.Time;
		
		BehaveResult result = Tick0(sender);
		
		// The agent and data are held only for the length of one tick; outside Tick, ActiveAgent
		// and ActiveData are null.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// A reset requested from inside this tick (for example by an action forward) is applied
		// here, after Tick0 returns, so the running nodes are not torn down mid-evaluation.
		if (resetRequest) Reset(agent, sender, data);
		
		return result;
	}
	#endregion
	
	#region Reset code
	/// <summary>
	/// Resets the tree node so the next time it ticks the whole tree is ticked again
	/// (effectivly repeating the tree)
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A reset called during a tick is deferred and carried out at the end of Tick.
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
		// After a full reset the last action, decorator and context fall back to Unknown;
		// lastTicked itself is left as it was.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	#endregion
	
	#region TickAgent code
	/// <summary>
	/// Called when a tree node is ticked. Tree nodes can make agents tick as well, in that case this
	/// function is called.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// This dispatches an action node to its forwards. An Init forward runs only when init is
		// true, and a Failure from it fails the node without ticking. A Tick forward, if bound,
		// replaces the agent's own Tick. With neither bound, the agent's Tick is used.
		BehaveResult behaveResult = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		{
            int caseSwitch = id;
			switch (caseSwitch)
			{
				#region 12, StartAnimationAction
				case 12:
					if (init && (AIFStartAnimation != null)) {
						if (AIFStartAnimation(sender) == BehaveResult.Failure) {
							behaveResult = BehaveResult.Failure;
							break;
						}
					}
					if (ATFStartAnimation != null) {
						behaveResult = ATFStartAnimation(sender);
						break;
					}
					// This fallback needs sender.ActiveAgent to be set, which holds only while
					// sender is inside Tick.
					behaveResult = sender.ActiveAgent.Tick(sender);
					break;
				#endregion

				#region 7, EvadeTargetAction
				case 7:
					if (init && (AIFEvadeTarget != null)) {
						if (AIFEvadeTarget(sender) == BehaveResult.Failure) {
							behaveResult = BehaveResult.Failure;
							break;
						}
					}
					if (ATFEvadeTarget != null) {
						behaveResult = ATFEvadeTarget(sender);
						break;
					}
					behaveResult = sender.ActiveAgent.Tick(sender);
					break;
				#endregion

				default:
					// Only ids 12 and 7 belong to this tree; any other id logs an error and
					// reports Failure.
					Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
					behaveResult = BehaveResult.Failure;
					break;
			}
		}
		// The node parameters are valid only during the call; afterwards ActiveID goes back to -1.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return behaveResult;
	}
	
	/// <summary>
	/// Called when a tree node is reset. Tree nodes can make agents tick as well, in that case this
	/// function is called. Used to tell the owner of the node that the tree is no longer 
	/// going to use its ticking ability.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// A bound Reset forward replaces the agent's own Reset for that node. Ids without a case
		// fall through to the agent.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		{
            int caseSwitch = id;
			switch (caseSwitch)
			{
				#region 12, StartAnimationAction
				case 12:
					if (ARFStartAnimation != null) {
						// With a Reset forward bound, the call returns here and the agent's Reset
						// is not called.
						ARFStartAnimation(sender);
						activeID = -1;
						return;
					}
					break;
				#endregion

				#region 7, EvadeTargetAction
				case 7:
					if (ARFEvadeTarget != null) {
						ARFEvadeTarget(sender);
						activeID = -1;
						return;
					}
					break;
				#endregion

			}
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	#endregion
	
	#region Agent and Init/Tick/ResetInit forwards
	/// <summary>
	/// Assigns a Init forward to a node ID (if nodeID found and assigned returns true)
	/// </summary>	
	public override bool SetInitForward(int id, TickForward init)
	{
		{
            // A null delegate may be passed to unbind a forward. The result is false only for ids
            // this tree does not contain.
            int caseSwitch = id;
			switch (caseSwitch)
			{
				#region 12, StartAnimationAction
				case 12:
					AIFStartAnimation = init;
					break;
				#endregion

				#region 7, EvadeTargetAction
				case 7:
					AIFEvadeTarget = init;
					break;
				#endregion

				
				default:
					return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Assigns a Tick forward to a node ID (if nodeID found and assigned returns true)
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		{
            int caseSwitch = id;
			switch (caseSwitch)
			{
				#region 12, StartAnimationAction
				case 12:
					ATFStartAnimation = tick;
					break;
				#endregion

				#region 7, EvadeTargetAction
				case 7:
					ATFEvadeTarget = tick;
					break;
				#endregion

				
				default:
					return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Assigns a Reset forward to a node ID (if nodeID found and assigned returns true)
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		{
            int caseSwitch = id;
			switch (caseSwitch)
			{
				#region 12, StartAnimationAction
				case 12:
					ARFStartAnimation = reset;
					break;
				#endregion

				#region 7, EvadeTargetAction
				case 7:
					ARFEvadeTarget = reset;
					break;
				#endregion

				
				default:
					return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Searches the target object for methods marked with the TreeNodeForwardAttribute attribute and assigns them
	/// as Tick, Init or Reset forwards (can cause garbage)
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing. The ids and action names must match the nodes that Tick1
		// and Tick2 send.
		if (target != null)
		{
				#region 12, StartAnimationAction
				ReflectForwards(target, 12, "StartAnimationAction");
				#endregion

				#region 7, EvadeTargetAction
				ReflectForwards(target, 7, "EvadeTargetAction");
				#endregion
		}
	}
	
	/// <summary>
	/// Clears any Tick, Init or Reset forwards refering to methods from the target
	/// </summary>
	public override void ResetForwards(object target)
	{
				#region StartAnimation
				// Only delegates whose methods belong to target are cleared; forwards bound to
				// other objects stay in place.
				Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
				Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
				Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
				#endregion

				#region EvadeTarget
				Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
				Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
				Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
				#endregion
	}
	#endregion
	#region activeInt Setters and Getters
	#endregion
	
	#region activeBool Setters and Getters
	#endregion
	
	#region activeObject Setters and Getters
	#endregion
	
	#region activeReferenceTree Setters and Getters
	#endregion
	
	#region Core init helper functions
	#endregion
	
	#region Tick helper functions
	/// <summary>
	/// idx0 is the child of the root that is currently running. rstN marks that node N has ticked
	/// since its last reset, so a ResetN runs its agent reset at most once per run. initN is true
	/// until node N reports Running.
	/// </summary>
	private int idx0;
	private bool rst0, rst1, rst2;
	private bool init1 = true;
	private bool init2 = true;
	
	#region Selector0
	/// <summary>
	/// The children run in order, Run animation first and then evade. A Failure fails the whole
	/// tree and resets it. A Success moves on to the next child, but only on the following tick,
	/// since Running is returned meanwhile. For example, if both actions succeed at once, the first
	/// tick returns Running and the second returns Success.
	/// </summary>
	private BehaveResult Tick0 (Tree sender)
	{
		// Marking the root as ticked lets Reset0 know there is state to clear.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0) {
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick2(sender);
			break;
		// An out-of-range index is treated as already finished: the tree resets and reports
		// Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result) {
		case BehaveResult.Success:
			idx0++;
			// With two children, an idx0 of 2 means every child has succeeded.
			if (idx0 >= 2) {
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	private void Reset0 (Tree sender)
	{
		// Without this guard, a repeated reset would call ResetAgent again on nodes that never
		// ticked.
		if (!rst0) { return; }
		// Children are reset in order; each child's own rst flag skips the ones that never ran.
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	#endregion
	
	#region StartAnimationAction1
	private BehaveResult Tick1 (Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// The string "Run" is passed to the agent as ActiveStringParameter for this node; 12 must
		// match the id case in TickAgent.
		BehaveResult result = sender.TickAgent(12,init1,sender,"Run",0);
		sender.LastTickedAction = 12;
		// init stays false while the action keeps returning Running, so the Init forward fires
		// only on the first tick of each run.
		init1 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success:
				// A finished node resets at once, so its agent reset runs and the next run starts
				// with init true again.
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset1 (Tree sender)
	{
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent(12,sender,"Run",0);
		rst1 = false;
	}
	#endregion
	
	#region EvadeTargetAction2
	private BehaveResult Tick2 (Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// The evade action takes no string parameter; 7 must match the id case in TickAgent.
		BehaveResult result = sender.TickAgent(7,init2,sender,string.Empty,0);
		sender.LastTickedAction = 7;
		init2 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset2 (Tree sender)
	{
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(7,sender,string.Empty,0);
		rst2 = false;
	}
	#endregion
	#endregion
	
	#region Reset helper functions
	#endregion
}

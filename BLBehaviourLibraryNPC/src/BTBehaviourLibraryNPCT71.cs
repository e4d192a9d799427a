using System;
using Behave.Runtime;

/// <summary>
/// This class is automatically created by Behave
/// do not modify it as it will be overwritten
/// the next time Behave compiles the Behaviour Tree
/// 
/// Behaviour tree root branch:NPC/SourceOfLifeFacePlayer
/// </summary>
public class BTBehaviourLibraryNPCT71 : Tree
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
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	#endregion
	
	#region Constructors and destructors
	
	/// <summary>
	/// Created through the agent constructors, the tree has all three init flags primed, runs Init
	/// for the agent and, by default, binds the agent's forwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT71(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		
		Behave.Runtime.Core.Init();
		
		if (resetRequest)
		{
		}
		
		// Forwards are bound after Init, and only when reflectAgent is true.
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
    internal BTBehaviourLibraryNPCT71(IAgent agent) :
        this(agent, true)
	{
	}
	
	/// <summary>
	/// Creates a simple instance of the Behaviour Tree, afterwards it can only be updated with .Update()
	/// </summary>
	internal BTBehaviourLibraryNPCT71() :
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
        // This write replaces lastTicked as well.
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
        get { return "NPC/SourceOfLifeFacePlayer"; }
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
		get { return 27 + 24; }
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
		activeComponent = id;
		{
            int caseSwitch = id;
			// This tree has no reference sub-trees, so the active reference tree is always
			// cleared.
			activeReferenceTree = null;
		}
	}
	
	/// <summary>
	/// Evaluates the Behaviour Tree
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// While tickActive is true, Reset calls are deferred until the end of this method.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		
		BehaveResult result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// A reset requested during evaluation is applied only after Tick0 has fully returned.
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
		// A reset called from inside a tick only sets the request flag.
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
		// After a full reset the last action, decorator and context return to Unknown; lastTicked
		// is not cleared.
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
		// An Init forward runs only when init is true, and a Failure from it skips the tick. A
		// bound Tick forward replaces the agent's Tick; with neither bound, the agent's own Tick
		// is used.
		BehaveResult behaveResult = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		{
            int caseSwitch = id;
			switch (caseSwitch)
			{
				#region 13, StopAction
				case 13:
					if (init && (AIFStop != null)) {
						if (AIFStop(sender) == BehaveResult.Failure) {
							behaveResult = BehaveResult.Failure;
							break;
						}
					}
					if (ATFStop != null) {
						behaveResult = ATFStop(sender);
						break;
					}
					// This fallback needs sender.ActiveAgent, which is set only while sender is
					// inside Tick.
					behaveResult = sender.ActiveAgent.Tick(sender);
					break;
				#endregion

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
					behaveResult = sender.ActiveAgent.Tick(sender);
					break;
				#endregion

				#region 8, LookAtTargetAction
				case 8:
					if (init && (AIFLookAtTarget != null)) {
						if (AIFLookAtTarget(sender) == BehaveResult.Failure) {
							behaveResult = BehaveResult.Failure;
							break;
						}
					}
					if (ATFLookAtTarget != null) {
						behaveResult = ATFLookAtTarget(sender);
						break;
					}
					behaveResult = sender.ActiveAgent.Tick(sender);
					break;
				#endregion

				default:
					// Only ids 13, 12 and 8 exist in this tree; any other id logs an error and
					// fails.
					Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
					behaveResult = BehaveResult.Failure;
					break;
			}
		}
		// The node parameters are cleared after every call, so ActiveID is -1 between ticks.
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
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		{
            int caseSwitch = id;
			switch (caseSwitch)
			{
				#region 13, StopAction
				case 13:
					// With a Reset forward bound, the agent's Reset is skipped and only activeID
					// is cleared before returning.
					if (ARFStop != null) {
						ARFStop(sender);
						activeID = -1;
						return;
					}
					break;
				#endregion

				#region 12, StartAnimationAction
				case 12:
					if (ARFStartAnimation != null) {
						ARFStartAnimation(sender);
						activeID = -1;
						return;
					}
					break;
				#endregion

				#region 8, LookAtTargetAction
				case 8:
					if (ARFLookAtTarget != null) {
						ARFLookAtTarget(sender);
						activeID = -1;
						return;
					}
					break;
				#endregion

				default:
					break;
			}
		}
		// This is reached for nodes without a Reset forward and for unknown ids.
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
            // Returns false only for ids outside this tree. Passing null unbinds the forward.
            int caseSwitch = id;
			switch (caseSwitch)
			{
				#region 13, StopAction
				case 13:
					AIFStop = init;
					break;
				#endregion

				#region 12, StartAnimationAction
				case 12:
					AIFStartAnimation = init;
					break;
				#endregion

				#region 8, LookAtTargetAction
				case 8:
					AIFLookAtTarget = init;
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
				#region 13, StopAction
				case 13:
					ATFStop = tick;
					break;
				#endregion

				#region 12, StartAnimationAction
				case 12:
					ATFStartAnimation = tick;
					break;
				#endregion

				#region 8, LookAtTargetAction
				case 8:
					ATFLookAtTarget = tick;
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
				#region 13, StopAction
				case 13:
					ARFStop = reset;
					break;
				#endregion

				#region 12, StartAnimationAction
				case 12:
					ARFStartAnimation = reset;
					break;
				#endregion

				#region 8, LookAtTargetAction
				case 8:
					ARFLookAtTarget = reset;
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
		// A null target binds nothing. Each id and action name pair must match what Tick1 to Tick3
		// send.
		if (target != null)
		{
				#region 13, StopAction
				ReflectForwards(target, 13, "StopAction");
				#endregion

				#region 12, StartAnimationAction
				ReflectForwards(target, 12, "StartAnimationAction");
				#endregion

				#region 8, LookAtTargetAction
				ReflectForwards(target, 8, "LookAtTargetAction");
				#endregion
		}
	}
	
	/// <summary>
	/// Clears any Tick, Init or Reset forwards refering to methods from the target
	/// </summary>
	public override void ResetForwards(object target)
	{
				#region Stop
				// Only delegates whose methods belong to target are removed.
				Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStop, target);
				Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStop, target);
				Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
				#endregion

				#region StartAnimation
				Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
				Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
				Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
				#endregion

				#region LookAtTarget
				Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
				Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
				Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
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
	/// idx0 is the current child of the root. rstN means node N needs its agent reset. initN stays
	/// true until node N returns Running.
	/// </summary>
	private int idx0;
	private bool rst0, rst1, rst2, rst3;
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	
	#region Selector0
	/// <summary>
	/// The children run in order: Stop, Idle animation, then look at target. Unlike the evade tree,
	/// a Success ticks the next child within the same tick. For example, if Stop and the animation
	/// both succeed at once, the same call goes on to tick LookAtTarget. A Failure resets the tree
	/// and fails it.
	/// </summary>
	private BehaveResult Tick0 (Tree sender)
	{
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
		case 2:
			result = Tick3(sender);
			break;
		// An index past the last child counts as finished: the tree resets and succeeds.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result) {
		case BehaveResult.Success:
			idx0++;
			// With three children, an idx0 of 3 means all of them have succeeded.
			if (idx0 >= 3) {
				Reset0(sender);
				return BehaveResult.Success;
			}
			// The recursion depth is bounded by the child count, since idx0 only grows and
			// reaching 3 ends the run.
			switch (idx0-1) {
			case 0:
				return Tick0(sender);
			case 1:
				return Tick0(sender);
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
		// Without this guard, ResetAgent would be called on nodes that never ticked since the last
		// reset.
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}
	#endregion
	
	#region StopAction1
	private BehaveResult Tick1 (Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Stop takes no string parameter; 13 must match the case in TickAgent.
		BehaveResult result = sender.TickAgent(13,init1,sender,string.Empty,0);
		sender.LastTickedAction = 13;
		// init stays false while Stop keeps running, so its Init forward fires once per run.
		init1 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success:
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
		sender.ResetAgent(13,sender,string.Empty,0);
		rst1 = false;
	}
	#endregion
	
	#region StartAnimationAction2
	private BehaveResult Tick2 (Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// "Idle" reaches the agent as ActiveStringParameter; the same id 12 with "Run" is used in
		// the evade tree.
		BehaveResult result = sender.TickAgent(12,init2,sender,"Idle",0);
		sender.LastTickedAction = 12;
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
		// The reset passes the same "Idle" parameter as the tick, so a reset handler sees the same
		// string.
		sender.ResetAgent(12,sender,"Idle",0);
		rst2 = false;
	}
	#endregion
	
	#region LookAtTargetAction3
	private BehaveResult Tick3 (Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// LookAtTarget is the last child, so its Success completes the whole tree.
		BehaveResult result = sender.TickAgent(8,init3,sender,string.Empty,0);
		sender.LastTickedAction = 8;
		init3 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset3 (Tree sender)
	{
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(8,sender,string.Empty,0);
		rst3 = false;
	}
	#endregion
	#endregion
	
	#region Reset helper functions
	#endregion
}

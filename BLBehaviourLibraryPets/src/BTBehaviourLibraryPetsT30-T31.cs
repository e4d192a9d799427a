/*
 * Two behaviour-tree classes run a two-step sequence: a StartAnimation action with the string
 * "TrotInPlace", then a movement action. That action is EvadeTarget with 1 in the first class and
 * SeekPlayer with 15 in the second. Tick stores the agent and data, then walks the sequence
 * through Tick0, Tick1 and Tick2. Each leaf calls sender.TickAgent, which calls an init, tick or
 * reset delegate bound by SetInitForward, SetTickForward, SetResetForward or ReflectForwards; with
 * no tick delegate bound, it falls back to the agent's own Tick or Reset. A Reset that arrives
 * while Tick is running is deferred until that tick has finished.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Sequence tree reporting the name "DOG/EvadeEnemy", with the action enum of
/// BLBehaviourLibraryPets.
/// </summary>
public class BTBehaviourLibraryPetsT30 : Tree
{
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// Set only for the duration of Tick, so Reset can tell it was called from inside a tick.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Raised by a Reset made during a tick; Tick checks it after its state is cleared and then
	/// performs the reset.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// Init flag of the current TickAgent call, exposed through TickInit so a forward can tell a
	/// first tick from a continued one.
	/// </summary>
	bool init;		
	
	internal BTBehaviourLibraryPetsT30(IAgent agent, bool reflectAgent) : base()
	{
		// Both leaves start with init true, so the first tick of each action runs its init
		// delegate.
		init1 = true;
		init2 = true;
		Behave.Runtime.Core.Init();
		if(resetRequest)
		{
		}
		base.Init(agent);
		if(reflectAgent)
		{
			// Binds delegates on the agent by the method names given in ReflectForwards.
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryPetsT30(IAgent agent) : this(agent, true)
	{
	}	
	int activeComponent = -1;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	
	/// <summary>
	/// Only initialises the runtime core: no agent is attached and no delegates are bound here, so
	/// forwards stay null until set through the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT30 () : base ()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	int activeID = -1;
	string activeStringParameter = string.Empty;
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// The setter also writes lastTicked, so LastTicked reports whichever of action or decorator
	/// was assigned most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "DOG/EvadeEnemy"; } }
	public override string ToString () { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 46; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }
	
	/// <summary>
	/// Records the node being ticked for ActiveComponent; with only a default branch,
	/// activeReferenceTree is cleared for every id.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(activeComponent){
			default: activeReferenceTree = null; break;
		}
	}
    /// <summary>
    /// Entry point per tick: agent and data are visible through ActiveAgent and ActiveData only
    /// while Tick0 runs.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
        BehaveResult tickResult = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// The deferred reset happens after the flags are cleared, so Reset's tickActive check
		// passes; the result of this tick is still returned to the caller.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return tickResult;
    }
    public override void Reset(IAgent agent, Tree sender, object data)
    {
		// A nested call is only recorded; resetting now would clear idx0 and the leaf flags in the
		// middle of Tick0.
		if(tickActive)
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
		// Enum state returns to Unknown, so LastTickedAction and ActiveContext read as unset after
		// a reset.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// For a known action, a failing init delegate on an init tick wins. Otherwise the tick
    /// delegate's result is used, and if that is unbound, the agent's Tick. For example, with init
    /// true, an init delegate returning Success and a tick delegate returning Running, the call
    /// returns Running.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
		BehaveResult tickResult = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					tickResult = BehaveResult.Failure;
				} else if(ATFStartAnimation != null)
				{
					tickResult = ATFStartAnimation(sender);
				} else
				{
					// Relies on sender.ActiveAgent being set, which holds only while sender's Tick
					// is in progress.
					tickResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
				if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					tickResult = BehaveResult.Failure;
				} else if(ATFEvadeTarget != null)
				{
					tickResult = ATFEvadeTarget(sender);
				} else
				{
					tickResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Ids other than the two handled actions log an error and fail, which fails the
			// enclosing sequence.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				tickResult = BehaveResult.Failure;
				break;
		}
		// Per-call values are cleared, so ActiveID, ActiveStringParameter and ActiveFloatParameter
		// are meaningful only inside a TickAgent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return tickResult;
    }
    /// <summary>
    /// Uses the action's reset delegate if one is bound, else the agent's Reset; ids the switch
    /// does not handle also go to the agent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
				if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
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
	/// Returns false and changes nothing for ids other than the two actions; the same holds for
	/// SetTickForward and SetResetForward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
			default: return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
			default: return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// A null target is ignored; each action is bound by id to the method name passed here.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction");
		}
	}
	/// <summary>
	/// Each of the six delegates is passed to Resources.ClearDelegate together with the target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
	}

	/// <summary>
	/// Delegates per action: AIF* is set by SetInitForward and called on init ticks, ATF* by
	/// SetTickForward, ARF* by SetResetForward.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;

	// Sequence
	int idx0 = 0;
	bool rst0 = false;
	/// <summary>
	/// idx0 holds the current child. Trace: idx0 0, Tick1 succeeds, idx0 becomes 1 and Tick0
	/// recurses at once, so Tick2 starts in the same tick. If Tick2 returns Running, the next tick
	/// resumes at idx0 1. When Tick2 succeeds, idx0 reaches 2, the sequence resets and returns
	/// Success. A Failure from either child resets the sequence and returns Failure.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		// Marks the sequence as touched, so Reset0 only does work after a tick has happened.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult tickResult = BehaveResult.Success;
		switch(idx0)
		{
			case 0: tickResult = Tick1(sender); break;
			case 1: tickResult = Tick2(sender); break;
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch(tickResult)
		{
			case BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				// True only right after the first child succeeds, so the second child is not
				// delayed by a tick.
				if(idx0-1 == 0) {
					return Tick0(sender);
				} 
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets both children regardless of which one ran; each child's own rst flag skips a child
	/// that has not been ticked.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	
	bool init1 = true;
	bool rst1 = false;
	/// <summary>
	/// Dispatch goes through sender, so the tree passed in decides which delegates handle the
	/// action.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// "TrotInPlace" and 0 reach a forward through ActiveStringParameter and
		// ActiveFloatParameter during this call.
		BehaveResult tickResult = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "TrotInPlace", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		// While the action is Running, init1 stays false, so the init delegate runs once per run
		// of the action and not on every tick.
		init1 = tickResult != BehaveResult.Running;
		switch(tickResult)
		{
			case BehaveResult.Success:
				// Reset1 runs after completion too, so the action's reset delegate or the agent's
				// Reset is called after each finish, not only on abort.
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset1(Tree sender)
	{
		// Skips the ResetAgent call if this leaf has not been ticked since its last reset.
		if(!rst1) { return; }
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "TrotInPlace", 0f);
		rst1 = false;
	}
	
	bool init2 = true;
	bool rst2 = false;
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// The float argument 1 is passed unchanged to the EvadeTarget forward or agent.
		BehaveResult tickResult = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.EvadeTarget, init2, sender, string.Empty, 1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.EvadeTarget;
		// Same rule as init1: false only while EvadeTarget is still running.
		init2 = tickResult != BehaveResult.Running;
		switch(tickResult)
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
	void Reset2(Tree sender)
	{
		if(!rst2) { return; }
		init2 = true;
		// Passes the same arguments as Tick2, so the reset delegate sees the same parameters as
		// the tick did.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.EvadeTarget, sender, string.Empty, 1f);
		rst2 = false;
	}
}
/// <summary>
/// Same structure as the previous class, reporting the name "DOG/FollowPlayer"; its second child is
/// SeekPlayer with 15 instead of EvadeTarget.
/// </summary>
public class BTBehaviourLibraryPetsT31 : Tree
{
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	bool tickActive;
	bool resetRequest;
	bool init;		
	
	internal BTBehaviourLibraryPetsT31(IAgent agent, bool reflectAgent) : base()
	{
		// Both leaf init flags begin true, so the first tick of each action calls its init
		// delegate.
		init1 = true;
		init2 = true;
		Behave.Runtime.Core.Init();
		if(resetRequest)
		{
		}
		base.Init(agent);
		if(reflectAgent)
		{
			// Binds StartAnimationAction and SeekPlayerAction methods found on the agent.
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryPetsT31(IAgent agent) : this(agent, true)
	{
	}	
	int activeComponent = -1;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	
	internal BTBehaviourLibraryPetsT31 () : base ()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	int activeID = -1;
	string activeStringParameter = string.Empty;
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "DOG/FollowPlayer"; } }
	public override string ToString () { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 46; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }
	
	/// <summary>
	/// For every id, the default branch sets activeReferenceTree to null.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(activeComponent){
			default: activeReferenceTree = null; break;
		}
	}
    /// <summary>
    /// Agent and data are exposed only while Tick0 runs; a Reset made inside is performed after the
    /// state is cleared.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
        BehaveResult tickResult = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return tickResult;
    }
    /// <summary>
    /// While tickActive is set, only resetRequest is raised; Tick performs the actual reset
    /// afterwards.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
		if(tickActive)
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
    /// Result precedence matches the first class: init failure, then tick delegate, then
    /// sender.ActiveAgent.Tick. Any id except StartAnimation or SeekPlayer logs an error and
    /// returns Failure.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
		BehaveResult tickResult = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					tickResult = BehaveResult.Failure;
				} else if(ATFStartAnimation != null)
				{
					tickResult = ATFStartAnimation(sender);
				} else
				{
					tickResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer:
				if(init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure)
				{
					tickResult = BehaveResult.Failure;
				} else if(ATFSeekPlayer != null)
				{
					tickResult = ATFSeekPlayer(sender);
				} else
				{
					tickResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				tickResult = BehaveResult.Failure;
				break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return tickResult;
    }
    /// <summary>
    /// A bound reset delegate replaces the agent's Reset for that action; otherwise the agent's
    /// Reset runs.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer:
				if(ARFSeekPlayer != null)
				{
					ARFSeekPlayer(sender);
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
	/// Ids other than StartAnimation and SeekPlayer return false without storing the delegate.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: AIFSeekPlayer = init; break;
			default: return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: ATFSeekPlayer = tick; break;
			default: return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: ARFSeekPlayer = reset; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// A null target binds nothing; SeekPlayer is bound to the method named SeekPlayerAction.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SeekPlayer, "SeekPlayerAction");
		}
	}
	/// <summary>
	/// ClearDelegate is applied with the target to the init, tick and reset delegates of both
	/// actions.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekPlayer, target);
	}

	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFSeekPlayer;
	TickForward ATFSeekPlayer;
	ResetForward ARFSeekPlayer;

	// Sequence
	int idx0 = 0;
	bool rst0 = false;
	/// <summary>
	/// Same stepping as the first class: success of StartAnimation moves straight into SeekPlayer
	/// within one tick, and a failure of either restarts from the first child on the next tick.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult tickResult = BehaveResult.Success;
		switch(idx0)
		{
			case 0: tickResult = Tick1(sender); break;
			case 1: tickResult = Tick2(sender); break;
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch(tickResult)
		{
			case BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				// Only the step from child 0 to child 1 recurses; when child 1 succeeds, idx0
				// reaches 2 and the sequence has already returned.
				if(idx0-1 == 0) {
					return Tick0(sender);
				} 
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Clears idx0 before the children, so the next Tick0 starts again at StartAnimation.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	
	bool init1 = true;
	bool rst1 = false;
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// The sender's TickAgent decides which delegate handles StartAnimation.
		BehaveResult tickResult = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "TrotInPlace", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init1 = tickResult != BehaveResult.Running;
		switch(tickResult)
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
	void Reset1(Tree sender)
	{
		if(!rst1) { return; }
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "TrotInPlace", 0f);
		rst1 = false;
	}
	
	bool init2 = true;
	bool rst2 = false;
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// The float argument 15 is passed unchanged to the SeekPlayer forward or agent.
		BehaveResult tickResult = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SeekPlayer, init2, sender, string.Empty, 15f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SeekPlayer;
		// Stays false while SeekPlayer is running, so its init delegate is not repeated on later
		// ticks of the same run.
		init2 = tickResult != BehaveResult.Running;
		switch(tickResult)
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
	void Reset2(Tree sender)
	{
		if(!rst2) { return; }
		init2 = true;
		// Passes the same parameters as Tick2, so a reset delegate reading ActiveFloatParameter
		// sees 15.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.SeekPlayer, sender, string.Empty, 15f);
		rst2 = false;
	}
}

/*
 * A behaviour tree runs a two-step sequence: a StartAnimation action with string parameter "Move",
 * then a SeekTarget action with float parameter 1.0. Tick holds the agent and data only for the
 * length of the call, runs the sequence root Tick0, and then performs any Reset that arrived
 * during the tick. Each leaf calls back into the sender's TickAgent, which dispatches on the
 * action ID to bound forward delegates or falls back to the sender's active agent. The index idx0
 * survives between ticks, so a Running child is resumed on the next tick. The rst flags record
 * which nodes have run since their last reset, so a reset only touches those nodes.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT13 : Tree
{
    float activeFloatParameter;
    IAgent activeAgent;
    object activeData;
    Tree activeReferenceTree;
    float lastTickTime = 0.0f;
    /// <summary>
    /// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently, as an
    /// int.
    /// </summary>
    int lastTicked = -1;
    /// <summary>
    /// True only while Tick is running. Reset reads it to decide whether to defer itself.
    /// </summary>
    bool tickActive = false;
    bool resetRequest = false;
    bool init;
    int activeComponent = -1;
    int activeID = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// Core.Init runs before Init(agent). With reflectAgent set, the agent's methods are bound
    /// through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT13(IAgent agent, bool reflectAgent) {

        Core.Init();

        // Configure the host agent
        Init(agent);



        // Reflect agent methods for TickForwards and ResetForwards
		if (reflectAgent)
			ReflectForwards(agent);
    }

    internal BTBehaviourLibraryPetsT13(IAgent agent) : this(agent, true) { }

	/// <summary>
	/// This constructor neither calls Init nor reflects forwards, so the forwards must be bound
	/// later through the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT13() {

		Core.Init();

	}

    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

	public override bool TickActive { get { return tickActive; } }

    public override int ActiveContext { get { return (int) activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType) value; } }

	public override float Frequency { get { return 3.0f; } }

    public override int ActiveID { get { return activeID; } }

    public override string ActiveStringParameter { get { return activeStringParameter; } }

	public override float ActiveFloatParameter { get { return activeFloatParameter; } }

	public override IAgent ActiveAgent { get { return activeAgent; } }

	public override object ActiveData { get { return activeData; } }

	public override int LastTicked { get { return lastTicked; } }

	/// <summary>
	/// The setter also updates lastTicked, so LastTicked reports the action ID that Tick1 or Tick2
	/// has just set.
	/// </summary>
	public override int LastTickedAction {
        get { return (int) lastTickedAction; }
        set { 
            lastTickedAction = (BLBehaviourLibraryPets.ActionType) value;
            lastTicked = (int) lastTickedAction;
        }
    }

    public override int LastTickedDecorator {
        get { return (int) lastTickedDecorator; }
        set { 
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value;
            lastTicked = (int) lastTickedDecorator;
        }
    }

    public override float LastTickTime { get { return lastTickTime; } }

    public override string Name { get { return "BASILISK/BasiliskCollectLoot"; } }

    public override string ToString() { return Name; }

	public override int ActiveComponent { get { return activeComponent; } }

	public override bool TickInit { get { return init; } }

	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize { get { return 46; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }

	/// <summary>
	/// The setter discards its value, so Plugged always reads true.
	/// </summary>
	public override bool Plugged { get { return true; } set { ; } }

    /// <summary>
    /// The index is 0 for the sequence, 1 for StartAnimation and 2 for SeekTarget.
    /// activeReferenceTree is cleared every time a node becomes active.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
		
		// Post-clear restricted components
		activeReferenceTree = null;
    }

	#region Tick Core

    int idx0;
    bool rst0 = false, rst1 = false, rst2 = false;

    /// <summary>
    /// Worked example: on the first tick Tick1 succeeds, so Tick0 recurses and Tick2 runs in the
    /// same tick. If Tick2 returns Running, the result is Running, and the next tick resumes at
    /// Tick2 without repeating StartAnimation.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent; 
        activeData = data;
        lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

        activeData = null;
		activeAgent = null;
        tickActive = false;

        // Check if an external trigger has triggered a rebuild since this tree was ticked
        if (resetRequest)
            Reset(agent, sender, data);

		return result;
    }

    /// <summary>
    /// Outside a tick, this resets every node that has run and sets the last action, last decorator
    /// and context back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            // Core is active -- wait until tick has ended to reset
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

	#endregion


	#region Agent Interface

	/// <summary>
	/// On an init tick the init forward runs first, and a Failure from it fails the action without
	/// calling the tick forward. Without a tick forward, the sender's active agent ticks the node.
	/// An unknown ID is logged and fails.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{

		BehaveResult result = BehaveResult.Failure;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id) {
			case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
				// Invoke through the tick forward, if available
				if (init && AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				// Invoke the action/composite manually otherwise
				if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
				// Invoke through the tick forward, if available
				if (init && AIFSeekTarget != null)
				{
					if (AIFSeekTarget(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				// Invoke the action/composite manually otherwise
				if (ATFSeekTarget != null)
					result = ATFSeekTarget(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				// Unknown action ID
				result = BehaveResult.Failure;
				break;
		}

		// The active ID and parameters are visible only for the length of this call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;

		return result;
	}

	/// <summary>
	/// When a reset forward is bound it is the only reset performed. For an unbound forward or any
	/// other ID, the sender's active agent is reset instead.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{

		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// Match non-composite node interface
		switch(id) {
			case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
				// Invoke the reset manually
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
				// Invoke the reset manually
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			default:
				break;
		}
		
		// Match composite node interface
		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	#endregion

	#region Reflection

	/// <summary>
	/// The AIF fields are set by SetInitForward, the ATF fields by SetTickForward and the ARF
	/// fields by SetResetForward. A null field means nothing is bound, and TickAgent and ResetAgent
	/// then use the sender's active agent.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;

	/// <summary>
	/// Returns true only for the two action IDs this tree uses. Any other ID stores nothing and
	/// returns false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id) {
			case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
				AIFStartAnimation = init;
				return true;
			case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
				AIFSeekTarget = init;
				return true;
		}
		return false;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id) {
			case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
				ATFStartAnimation = tick;
				return true;
			case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
				ATFSeekTarget = tick;
				return true;
		}
		return false;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id) {
			case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
				ARFStartAnimation = reset;
				return true;
			case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
				ARFSeekTarget = reset;
				return true;
		}
		return false;
	}

	/// <summary>
	/// Passes the method name for each action, such as "StartAnimationAction", to the base
	/// overload. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{

		if (target != null) {
			ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.SeekTarget, "SeekTargetAction");
		}
	}

	/// <summary>
	/// Passes each of the six forward fields to Resources.ClearDelegate together with the target.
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

	#endregion

	#region Tree Patterns

    /// <summary>
    /// Sequence node: it succeeds only when both children succeed in order and fails as soon as
    /// either one fails.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);

        // An idx0 other than 0 or 1 counts as Success, which advances idx0 past 2 and completes
        // the sequence.
        var childStatus = idx0 == 0 ? Tick1(sender) : idx0 == 1 ? Tick2(sender) : BehaveResult.Success;
		
		switch(childStatus)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			else
			{
				// When idx0 has just moved from 0 to 1, the second child starts in the same tick
				// instead of waiting for the next one.
				if (idx0 - 1 == 0)
					return Tick0(sender);
                else
                    return BehaveResult.Running;
			}
		// A failure resets the whole sequence, so the next tick starts again at StartAnimation.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
        }
		return BehaveResult.Running;
    }
    /// <summary>
    /// The rst0 guard makes this a no-op unless Tick0 has run since the last reset. Reset1 and
    /// Reset2 apply the same guard to their own nodes.
    /// </summary>
    void Reset0(Tree sender)
    {
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
    }

    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        // init1 is true on the first tick of a run, so TickAgent calls the init forward once per
        // run.
        BehaveResult childStatus = sender.TickAgent((int) BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "Move", 0.0f);
        sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.StartAnimation;

        // init1 stays false only while the action keeps returning Running. Any finished result
        // prepares it for a fresh start.
        init1 = childStatus == BehaveResult.Running ? false : true;

        switch(childStatus)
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
	bool init1 = true;
    /// <summary>
    /// Calls ResetAgent only if Tick1 has run since the last reset, so a child that never ran is
    /// not reset.
    /// </summary>
    void Reset1(Tree sender)
    {
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent((int) BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Move", 0.0f);
		rst1 = false;
    }

    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        // Passes an empty string and the float parameter 1.0. The same values are passed again on
        // reset in Reset2.
        BehaveResult childStatus = sender.TickAgent((int) BLBehaviourLibraryPets.ActionType.SeekTarget, init2, sender, string.Empty, 1.0f);
        sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.SeekTarget;

        // As with init1, only a Running result keeps the next SeekTarget tick from being an init
        // tick.
        init2 = childStatus == BehaveResult.Running ? false : true;

        switch(childStatus)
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
	bool init2 = true;
    /// <summary>
    /// Guarded by rst2 like Reset1, so SeekTarget is reset only after Tick2 has run.
    /// </summary>
    void Reset2(Tree sender)
    {
		if (!rst2)
			return;
		init2 = true;
		sender.ResetAgent((int) BLBehaviourLibraryPets.ActionType.SeekTarget, sender, string.Empty, 1.0f);
		rst2 = false;
    }

	#endregion

}

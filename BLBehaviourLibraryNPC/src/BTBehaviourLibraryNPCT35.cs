/*
 * Runs a two-step sequence for one agent: first the action with ID 12 with the string parameter
 * "run", then the action with ID 7. Tick exposes the agent and data, then drives Tick0. Tick0
 * picks the current step by idx0 and calls Tick1 or Tick2, which pass the action ID to the sender
 * tree's TickAgent. TickAgent runs a forward delegate registered for that ID, or falls back to the
 * agent's own Tick. Resets follow the same chain through Reset0, Reset1, Reset2 and ResetAgent,
 * and a Reset requested during Tick is held back until Tick has finished.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Behava Behvaiour Tree
/// </summary>
public class BTBehaviourLibraryNPCT35 : Tree
{
    /// <summary>
    /// Puts the tracking fields at their idle values, calls Core.Init and Init(agent), then passes
    /// the agent to ReflectForwards only when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryNPCT35(IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

		init1 = true;
		init2 = true;

        Core.Init();

        Init(agent);

        if (reflectAgent) ReflectForwards(agent);
    }

	
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryNPCT35(IAgent agent) : this(agent, true) { }

    #region Internal members

    /// <summary>
    /// The active agent, data and parameters are filled in while a call is in progress and put back
    /// to null, empty or zero by Tick, Reset, TickAgent and the fallback path of ResetAgent.
    /// </summary>
    float activeFloatParameter;
    IAgent activeAgent;
    object activeData;
    Tree activeReferenceTree;
    float lastTickTime;
    int lastTicked;
    /// <summary>
    /// True only while Tick is running; Reset checks it and records resetRequest instead of
    /// resetting nodes while Tick0 is still executing.
    /// </summary>
    bool tickActive;
    bool resetRequest;
    /// <summary>
    /// Holds the init flag of the latest TickAgent call and is exposed through TickInit.
    /// </summary>
    bool init;

    /// <summary>
    /// Forwards for action 12; a null tick or reset forward makes TickAgent or ResetAgent fall back
    /// to the agent's Tick or Reset, while a null init forward is simply skipped.
    /// </summary>
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;

    TickForward AIFEvadeTarget;
    TickForward ATFEvadeTarget;
    ResetForward ARFEvadeTarget;

    int activeComponent = -1;
    int activeID = -1;

    string activeStringParameter = string.Empty;

    BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    internal BTBehaviourLibraryNPCT35()
    {
        Core.Init();
    }

    #endregion

    #region Override methods
    
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
	
    public override bool TickActive { get { return tickActive; } }
	
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }

    public override float Frequency { get { return 1.0f; } }
	
    public override int ActiveID { get { return activeID; } }
	
    public override string ActiveStringParameter { get { return activeStringParameter; } }
	
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    public override int LastTicked { get { return lastTicked; } }
	
    /// <summary>
    /// Setting either the last action or the last decorator also copies its value into lastTicked,
    /// so LastTicked reports whichever was set most recently.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } }
	
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    public override float LastTickTime { get { return lastTickTime; } }
	
    public override string Name { get { return "NPC/HugoEvade"; } }
	
    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }

    public override bool TickInit { get { return init; } }
	
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	
    public override int DataSize { get { return 46; } }
	
    public override bool DebugAvailable { get { return false; } }
	
    public override byte[] AssetData { get { return null; } }

    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Records which node is executing (0 for the sequence, 1 and 2 for its actions) and drops any
    /// reference tree.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;

        activeReferenceTree = null;
    }

    /// <summary>
    /// lastTickTime is read before any node runs. A reset requested during Tick0 is carried out
    /// after tickActive is cleared, so Reset does not defer it a second time.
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
        
        if (resetRequest) Reset(agent, sender, data);
        
        return result;
    }
	
    /// <summary>
    /// Called during Tick, this only sets resetRequest. Otherwise it runs Reset0 with the agent and
    /// data exposed, then sets the last action, decorator and context back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {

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

        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// With init true and an init forward set, a Failure from that forward becomes the result and
    /// the tick forward is skipped. Any other init result falls through to the tick forward, or to
    /// the agent's own Tick if no tick forward is set. IDs other than 12 and 7 log an error and
    /// fail.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;

        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
		{
            case 12:
                if (init && (AIFStartAnimation != null) && (AIFStartAnimation.Invoke(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFStartAnimation != null) result = ATFStartAnimation.Invoke(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;

            case 7:
                if (init && (AIFEvadeTarget != null) && (AIFEvadeTarget.Invoke(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFEvadeTarget != null) result = ATFEvadeTarget.Invoke(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;

            default:
                Resources.LogError("Tree evaluation error: Invalid ID: "+ id);
                result = BehaveResult.Failure;
                break;
        }

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;

        return result;

	}

    /// <summary>
    /// A reset forward for the ID takes over the reset and returns early after clearing activeID;
    /// otherwise, including for unknown IDs, the active agent's Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;


        switch (id)
        {
            case 12:
                if (ARFStartAnimation != null) { ARFStartAnimation.Invoke(sender); activeID = -1; return; }
                break;

            case 7:
                if (ARFEvadeTarget != null) { ARFEvadeTarget.Invoke(sender); activeID = -1; return; }
                break;

        }

        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Only IDs 12 and 7 are accepted; any other ID changes nothing and returns false. The tick and
    /// reset setters below follow the same rule.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 12:
                AIFStartAnimation = init;
                break;

            case 7:
                AIFEvadeTarget = init;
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
            case 12:
                ATFStartAnimation = tick;
                break;

            case 7:
                ATFEvadeTarget = tick;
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
            case 12:
                ARFStartAnimation = reset;
                break;

            case 7:
                ARFEvadeTarget = reset;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Passes the target, each action ID and its action name to the base class; a null target does
    /// nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 12, "StartAnimationAction");
            base.ReflectForwards(target, 7, "EvadeTargetAction");

        }
    }

    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);

        Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);

    }
    #endregion

    #region Inline methods

    #region Tick and Reset handlers

    /// <summary>
    /// A Success advances idx0 and returns Running, so the next step starts on the following Tick.
    /// Example: on the first tick, action 12 succeeds, idx0 becomes 1 and the result is Running; on
    /// the second tick, action 7 succeeds, idx0 reaches 2, and the sequence resets and returns
    /// Success. Any Failure resets the sequence and fails it.
    /// </summary>
    BehaveResult Tick0(Tree sender)
	{
		// Tells Reset0 that this node has something to undo.
		rst0 = true;

		SetActiveComponent(0);

		BehaveResult result;
				
		switch (idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
				
			case 1:
				result = Tick2(sender);
				break;

			// An idx0 outside the step range is treated as a finished sequence.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{ 
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
					
			case BehaveResult.Failure:
				Reset0(sender);  
				return BehaveResult.Failure;
		}

        // A Running step keeps idx0, so the same step is ticked again next time.
        return BehaveResult.Running;
	}	
		
	/// <summary>
	/// Returns at once unless Tick0 has run since the last reset, so repeated resets do not reset
	/// the actions twice.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;		
	}


	/// <summary>
	/// After a Running result, init1 becomes false, so the action is not told it is starting again.
	/// After Success or Failure it is true for the next run.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		
		SetActiveComponent(1);
				
        BehaveResult result = sender.TickAgent(12, init1,  sender, "run", (float)0);
		sender.LastTickedAction = 12;
		init1 = result != BehaveResult.Running; 
					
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
		
	/// <summary>
	/// Acts only if Tick1 ran since the last reset; it sets init1 back to true and asks the sender
	/// to reset action 12.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
        sender.ResetAgent(12, sender, "run", (float)0);
		rst1 = false;		
	}


	/// <summary>
	/// Runs action 7 with an empty string parameter; init2 follows the same rule as init1.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		
		SetActiveComponent(2);
				
        BehaveResult result = sender.TickAgent(7, init2,  sender, "", (float)0);
		sender.LastTickedAction = 7;
		init2 = result != BehaveResult.Running; 
					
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
		
	void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
        sender.ResetAgent(7, sender, "", (float)0);
		rst2 = false;		
	}

    bool init1 = true;
    bool init2 = true;

    /// <summary>
    /// Next step to run: 0 or 1, reaching 2 only briefly before Reset0 rewinds it.
    /// </summary>
    int idx0;

    /// <summary>
    /// Each flag is set when its node ticks and cleared when that node is reset.
    /// </summary>
    bool rst0;
    bool rst1;
    bool rst2;


    #endregion

    #endregion


}

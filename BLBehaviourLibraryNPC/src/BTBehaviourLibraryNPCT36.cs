/*
 * Runs a three-step sequence for one agent: the action with ID 13, then action 12 with the string
 * parameter "idle", then action 8. Unlike a sequence that waits a tick between steps, a step that
 * succeeds makes Tick0 call itself straight away, so several steps can finish within one Tick.
 * Each step passes its ID to the sender tree's TickAgent, which uses a registered forward delegate
 * or falls back to the agent's own Tick. Resets follow the same chain through Reset0 to Reset3 and
 * ResetAgent, and a Reset requested during Tick is held back until Tick has finished.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Behava Behvaiour Tree
/// </summary>
public class BTBehaviourLibraryNPCT36 : Tree
{
    /// <summary>
    /// Puts the tracking fields at their idle values, calls Core.Init and Init(agent), then passes
    /// the agent to ReflectForwards only when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryNPCT36(IAgent agent, bool reflectAgent)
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

        Core.Init();

        Init(agent);

        if (reflectAgent) ReflectForwards(agent);
    }

	
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryNPCT36(IAgent agent) : this(agent, true) { }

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
    /// Forwards for action 13; a null tick or reset forward makes TickAgent or ResetAgent fall back
    /// to the agent's Tick or Reset, while a null init forward is simply skipped.
    /// </summary>
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;

    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;

    TickForward AIFLookAtTarget;
    TickForward ATFLookAtTarget;
    ResetForward ARFLookAtTarget;

    int activeComponent = -1;
    int activeID = -1;

    string activeStringParameter = string.Empty;

    BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    internal BTBehaviourLibraryNPCT36()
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
	
    public override string Name { get { return "NPC/HugoFacePlayer"; } }
	
    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }

    public override bool TickInit { get { return init; } }
	
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	
    public override int DataSize { get { return 51; } }
	
    public override bool DebugAvailable { get { return false; } }
	
    public override byte[] AssetData { get { return null; } }

    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Records which node is executing (0 for the sequence, 1 to 3 for its actions) and drops any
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
    /// the agent's own Tick if no tick forward is set. IDs other than 13, 12 and 8 log an error and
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
            case 13:
                if (init && (AIFStop != null) && (AIFStop.Invoke(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFStop != null) result = ATFStop.Invoke(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;

            case 12:
                if (init && (AIFStartAnimation != null) && (AIFStartAnimation.Invoke(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFStartAnimation != null) result = ATFStartAnimation.Invoke(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;

            case 8:
                if (init && (AIFLookAtTarget != null) && (AIFLookAtTarget.Invoke(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFLookAtTarget != null) result = ATFLookAtTarget.Invoke(sender);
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
            case 13:
                if (ARFStop != null) { ARFStop.Invoke(sender); activeID = -1; return; }
                break;

            case 12:
                if (ARFStartAnimation != null) { ARFStartAnimation.Invoke(sender); activeID = -1; return; }
                break;

            case 8:
                if (ARFLookAtTarget != null) { ARFLookAtTarget.Invoke(sender); activeID = -1; return; }
                break;

        }

        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Only IDs 13, 12 and 8 are accepted; any other ID changes nothing and returns false. The tick
    /// and reset setters below follow the same rule.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 13:
                AIFStop = init;
                break;

            case 12:
                AIFStartAnimation = init;
                break;

            case 8:
                AIFLookAtTarget = init;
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
            case 13:
                ATFStop = tick;
                break;

            case 12:
                ATFStartAnimation = tick;
                break;

            case 8:
                ATFLookAtTarget = tick;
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
            case 13:
                ARFStop = reset;
                break;

            case 12:
                ARFStartAnimation = reset;
                break;

            case 8:
                ARFLookAtTarget = reset;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Passes the target, each of the three action IDs and its action name to the base class; a
    /// null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 13, "StopAction");
            base.ReflectForwards(target, 12, "StartAnimationAction");
            base.ReflectForwards(target, 8, "LookAtTargetAction");

        }
    }

    /// <summary>
    /// Hands each of the nine forward fields by reference, together with the target, to
    /// Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);

        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);

        Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);

    }
    #endregion

    #region Inline methods

    #region Tick and Reset handlers

    /// <summary>
    /// Sequence node: idx0 selects the step, a Success moves to the next step, and any Failure
    /// resets the whole sequence and fails it.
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
				
			case 2:
				result = Tick3(sender);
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
				// After the third success, idx0 is 3, so the sequence rewinds through Reset0 and
				// reports Success.
				if (idx0 >= 3)
				{ 
					Reset0(sender);
					return BehaveResult.Success;
				}
				else
				{
					// Here idx0 is 1 or 2, so Tick0 re-enters at once and the next step runs in
					// this same Tick. Example: action 13 succeeds, idx0 becomes 1, and Tick0 ticks
					// action 12. If that returns Running, Running passes back out with idx0 left
					// at 1. The recursion is at most three calls deep.
					if ((idx0 - 1) == 0) return Tick0(sender);
					if ((idx0 - 1) == 1) return Tick0(sender);
				}
				return BehaveResult.Running;
					
			case BehaveResult.Failure:
				Reset0(sender);  
				return BehaveResult.Failure;
		}

        // A Running step keeps idx0, so the same step is ticked again next Tick.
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
		Reset3(sender);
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
				
        BehaveResult result = sender.TickAgent(13, init1,  sender, "", (float)0);
		sender.LastTickedAction = 13;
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
	/// to reset action 13.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
        sender.ResetAgent(13, sender, "", (float)0);
		rst1 = false;		
	}


	/// <summary>
	/// Runs action 12 with the string parameter "idle"; init2 follows the same rule as init1.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		
		SetActiveComponent(2);
				
        BehaveResult result = sender.TickAgent(12, init2,  sender, "idle", (float)0);
		sender.LastTickedAction = 12;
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
		
	/// <summary>
	/// Resets action 12 with the same "idle" parameter that Tick2 used.
	/// </summary>
	void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
        sender.ResetAgent(12, sender, "idle", (float)0);
		rst2 = false;		
	}


	/// <summary>
	/// Runs action 8 with an empty string parameter; its success finishes the sequence.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		
		SetActiveComponent(3);
				
        BehaveResult result = sender.TickAgent(8, init3,  sender, "", (float)0);
		sender.LastTickedAction = 8;
		init3 = result != BehaveResult.Running; 
					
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
		
	/// <summary>
	/// Acts only if Tick3 ran since the last reset; it sets init3 back to true and asks the sender
	/// to reset action 8.
	/// </summary>
	void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
        sender.ResetAgent(8, sender, "", (float)0);
		rst3 = false;		
	}

    /// <summary>
    /// True when the next tick of the matching action should be flagged as its start.
    /// </summary>
    bool init1 = true;
    bool init2 = true;
    bool init3 = true;

    /// <summary>
    /// Next step to run: 0 to 2, reaching 3 only briefly before Reset0 rewinds it.
    /// </summary>
    int idx0;

    /// <summary>
    /// Each flag is set when its node ticks and cleared when that node is reset.
    /// </summary>
    bool rst0;
    bool rst1;
    bool rst2;
    bool rst3;


    #endregion

    #endregion


}

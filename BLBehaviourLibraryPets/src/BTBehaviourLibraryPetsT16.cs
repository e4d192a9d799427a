/*
 * Runs a two-step sequence: action 23 with string parameter "Move" and float 0, then action 21
 * with an empty string and float 15. Tick stores the agent, data and time for the length of Tick0,
 * which steps through the children by idx0. Each child calls TickAgent on the sender tree, which
 * runs the delegate set for that ID or else ticks the sender's active agent. Resets follow the
 * same path through ResetAgent. A Reset that comes during a tick is held back until Tick has
 * finished.
 */
using System;
using Behave.Runtime;

/////////////////////////////////////////////////////////////////////////////////
//
// Name: 		"BASILISK/BasiliskFollowPlayer"
//
/////////////////////////////////////////////////////////////////////////////////

public class BTBehaviourLibraryPetsT16 : Tree
{
	//
	// Fields
	//
	private float activeFloatParameter;
	/// <summary>
	/// Agent of the current Tick or Reset call; it is null outside those calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// Stays true while Tick0 runs, so that Reset can tell it was called during a tick.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Records a Reset that arrived during a tick; Tick acts on it just before returning.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag passed to the current TickAgent call, read through TickInit.
	/// </summary>
	private bool init;

	// Default forward
	private TickForward AIFStartAnimation;
	/// <summary>
	/// Every action has an AIF delegate used only on init ticks, an ATF delegate used on each tick
	/// and an ARF delegate used on reset. When ATF or ARF is null, TickAgent and ResetAgent use the
	/// sender's active agent instead.
	/// </summary>
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFSeekPlayer;
	private TickForward ATFSeekPlayer;
	private ResetForward ARFSeekPlayer;

	//
	// Constructors
	//
	internal BTBehaviourLibraryPetsT16(IAgent agent, bool reflectAgent)
	{
		// Init fields
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;

		// Core Init
		Core.Init();

		// Tree setup
		Init(agent);
		// The agent is the target for ReflectForwards only when reflectAgent is true.
		if(reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Always passes reflectAgent as true.
	/// </summary>
	internal BTBehaviourLibraryPetsT16(IAgent agent): this(agent, true) {}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init2 = true;

    /// <summary>
    /// Calls Core.Init only; Init(agent) and ReflectForwards do not run in this constructor.
    /// </summary>
    internal BTBehaviourLibraryPetsT16()
    {
        Core.Init();
    }

	//
	// Implementation
	//
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3.00000f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both this setter and LastTickedDecorator write lastTicked, so the later of the two wins.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "BASILISK/BasiliskFollowPlayer"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 46 ; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// With only a default case, activeReferenceTree is set to null for every component ID.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Publishes agent and data during Tick0 and clears them afterwards; lastTickTime keeps
	/// Resources.Time from the start of the tick.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// Tick the tree
		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// Performs a Reset that was deferred because it arrived during this tick.
		if(resetRequest) Reset(agent, sender, data);
		return result;
	}

	/// <summary>
	/// Rewinds the sequence and clears the last-ticked action, decorator and context, but leaves
	/// lastTicked as it is.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Resetting now would rewind idx0 while Tick0 is still using it, so the request is only
		// flagged.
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
	/// Exposes the ID and parameters through the Active properties for the length of the call, so
	/// delegates and the agent can read them.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;

		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		// For action 23, an AIF Failure on an init tick stops the action, and any other AIF result
		// continues to ATF or the agent's Tick in the same call.
		case 23: if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 21: if(init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFSeekPlayer != null) result = ATFSeekPlayer(sender); else result = sender.ActiveAgent.Tick(sender); break;
		// IDs other than 23 and 21 log an error and return Failure.
		default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// Cleared on every path, including the error path.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;

		return result;
	}

	/// <summary>
	/// The ARF delegate for the ID takes over when it is set. Otherwise, and for other IDs, the
	/// sender's active agent is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		case 23: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
		case 21: if(ARFSeekPlayer != null) { ARFSeekPlayer(sender); activeID = -1; return; } break;
		}

		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;
	}

	/// <summary>
	/// Returns false without storing anything for IDs other than 23 and 21.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 23: AIFStartAnimation = init; break;
		case 21: AIFSeekPlayer = init; break;
		default: return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 23: ATFStartAnimation = tick; break;
		case 21: ATFSeekPlayer = tick; break;
		default: return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 23: ARFStartAnimation = reset; break;
		case 21: ARFSeekPlayer = reset; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Passes each action ID with its name to the base ReflectForwards; a null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 21, "SeekPlayerAction");
		}
	}

	/// <summary>
	/// Hands each of the six delegate fields by ref to Resources.ClearDelegate with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFSeekPlayer, target);
		Resources.ClearDelegate(ref ATFSeekPlayer, target);
		Resources.ClearDelegate(ref ARFSeekPlayer, target);
	}

	/// <summary>
	/// idx0 is the position in the sequence (0 or 1); each rst flag marks a part ticked since its
	/// last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;

	/// <summary>
	/// Example: with idx0 at 0, Tick1 returns Running, so Running is returned with idx0 still 0.
	/// Next time Tick1 succeeds, idx0 becomes 1, and Tick0 calls itself to tick Tick2 at once. A
	/// Failure at any point resets the sequence to 0 and is passed up.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch(idx0)
		{
		 case 0: result = Tick1(sender); break;
		 case 1: result = Tick2(sender); break;
		 // An idx0 past the last child rewinds the sequence and reports Success.
		 default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 // A success moves on one child; after the second child, idx0 2 ends the sequence with a
		 // reset.
		 case BehaveResult.Success: idx0++; if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else if(idx0 == 0+1) return Tick0(sender); else break;
		 case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}

		// Reached only on Running, with idx0 unchanged.
		return BehaveResult.Running;
	}

	/// <summary>
	/// Skips all work when nothing was ticked since the last reset; each child reset is guarded by
	/// its own rst flag as well.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);

		rst0 = false;
	}

	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		// Passes init1, which is true on the first tick of action 23 after a start or reset.
		BehaveResult result = sender.TickAgent(23, init1, sender, "Move", 0.00000f);
		sender.LastTickedAction = 23;
		// After Running, later ticks pass init false; a finished result sets init1 back to true.
		init1 = result != BehaveResult.Running;

		// A finished action gets its ResetAgent call at once, so it is reset after success as well
		// as failure.
		if(result == BehaveResult.Success) {  Reset1(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset1(sender); return BehaveResult.Failure; }

		// rst1 stays true here, so Reset0 will still reset action 23 if the sequence is stopped.
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(23, sender, "Move", 0.00000f);

		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		// Action 21 gets an empty string and float parameter 15; init2 is handled like init1.
		BehaveResult result = sender.TickAgent(21, init2, sender, "", 15.00000f);
		sender.LastTickedAction = 21;
		init2 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset2(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset2(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(21, sender, "", 15.00000f);

		rst2 = false;
	}
}

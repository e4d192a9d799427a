/*
 * Runs a fixed behaviour tree for one agent: a two-step sequence that first starts one of two
 * animations, picked by a priority selector, and then runs the seek-player action. Tick and Reset
 * are the entry points. They store the agent and data, walk the private TickN and ResetN node
 * methods, and clear that state again. Leaf nodes never call the agent directly but go through
 * sender.TickAgent and sender.ResetAgent, which dispatch by action ID to forward delegates or else
 * to the agent. The idx, init and rst fields carry progress between calls, so each Tick resumes a
 * node that last returned Running.
 */
using System;
using Behave.Runtime;

/////////////////////////////////////////////////////////////////////////////////
//
// Name: 		"ALIENDOG/FollowPlayer"
//
/////////////////////////////////////////////////////////////////////////////////

public class BTBehaviourLibraryPetsT6 : Tree
{
	//
	// Fields
	//
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data of the current Tick or Reset call. Both are null between calls, so
	/// ActiveAgent and ActiveData only return values while the tree is being walked.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true while Tick is walking the nodes. While it is set, Reset only raises
	/// resetRequest, and the real reset runs once Tick has finished.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Holds the init flag of the TickAgent call in progress and is exposed as TickInit.
	/// </summary>
	private bool init;

	// Default forward
	private TickForward AIFStartAnimation;
	/// <summary>
	/// Forward delegates per action. The AIF field runs on an action's init tick, the ATF field on
	/// each tick and the ARF field on reset. A null field makes TickAgent or ResetAgent fall back
	/// to the agent.
	/// </summary>
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFSeekPlayer;
	private TickForward ATFSeekPlayer;
	private ResetForward ARFSeekPlayer;

	//
	// Constructors
	//
	internal BTBehaviourLibraryPetsT6(IAgent agent, bool reflectAgent)
	{
		// Init fields
		activeComponent = -1;
		// Repeats the field initializers below. The initN flags start true, so each node's first
		// tick is flagged as an init tick.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;

		// Core Init
		Core.Init();

		// Tree setup
		Init(agent);
		// With reflectAgent false, ReflectForwards is skipped, and forwards are only bound by
		// other calls such as the Set*Forward methods.
		if(reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPetsT6(IAgent agent): this(agent, true) {}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// initN is true when node N must start fresh on its next tick. It goes false while that node
	/// returns Running and becomes true again when the node finishes or is reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;

    /// <summary>
    /// Calls neither Init nor ReflectForwards. Its leaves still reach actions through whatever
    /// sender is passed to Tick, because they call sender.TickAgent.
    /// </summary>
    internal BTBehaviourLibraryPetsT6()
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
	/// Setting either LastTickedAction or LastTickedDecorator also copies the ID into lastTicked,
	/// so LastTicked reports whichever was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "ALIENDOG/FollowPlayer"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 61 ; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records the index of the node being ticked. This tree has no reference subtrees, so every
	/// index leaves ActiveReferenceTree null.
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
	/// Sets per-call state, advances the root sequence once and clears the state. A Reset asked for
	/// while the nodes ran is carried out afterwards with the same agent, sender and data, so the
	/// returned result still reflects this tick and the next Tick starts from the first child.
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

		if(resetRequest) Reset(agent, sender, data);
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A reset asked for from inside a tick, for example by a forward, is only recorded. This
		// avoids rewinding nodes that Tick0 is still walking.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;

		activeAgent = agent;
		activeData = data;

		// Reset0 cascades only into nodes whose rst flag is set, so nodes that were never entered
		// get no ResetAgent call.
		Reset0(sender);

		activeData = null;
		activeAgent = null;
		// Once the nodes are reset, the last-ticked IDs and the context go back to Unknown.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches a leaf by action ID. When init is true and an init forward exists, that forward
	/// runs first. A Failure from it ends the call with Failure; otherwise the tick forward, or the
	/// agent's Tick if none is bound, runs in the same call. Example: on the first tick of ID 21
	/// with AIFSeekPlayer returning Success, ATFSeekPlayer then runs and its result is returned. An
	/// unknown ID is logged and fails.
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
		case 23: if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 21: if(init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFSeekPlayer != null) result = ATFSeekPlayer(sender); else result = sender.ActiveAgent.Tick(sender); break;
		default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// The active ID and parameters describe only the dispatch in progress. After the call,
		// callers see -1, an empty string and 0.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;

		return result;
	}

	/// <summary>
	/// Runs the reset forward for the ID and returns at once if one is bound. Otherwise, and also
	/// for unknown IDs, it falls back to the agent's Reset.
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
	/// Stores the init forward for a known action ID and returns true. Any other ID binds nothing
	/// and returns false. SetTickForward and SetResetForward follow the same pattern for the tick
	/// and reset forwards.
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
	/// Passes each action ID with its name to the base ReflectForwards overload. A null target
	/// binds nothing.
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
	/// Passes every forward field by reference, together with the target, to
	/// Resources.ClearDelegate.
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
	/// idxN is the current child of composite N. rstN becomes true when node N is ticked and false
	/// when it is reset, which lets ResetN skip nodes that were not touched.
	/// </summary>
	private int idx0;
	private bool rst0;
	private int idx1;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;

	/// <summary>
	/// Root sequence: child 0 is the animation selector and child 1 is the seek action. A child's
	/// Success moves idx0 on but returns Running, so the next child starts on the next Tick.
	/// Example: Tick1 succeeds, idx0 becomes 1 and Running is returned; on the next Tick, Tick4
	/// succeeds, idx0 reaches 2, and the sequence resets and returns Success. Any Failure resets
	/// the sequence and fails at once.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch(idx0)
		{
		 case 0: result = Tick1(sender); break;
		 case 1: result = Tick4(sender); break;
		 // An index past the last child counts as a finished sequence.
		 default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx0++; if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);

		rst0 = false;
	}

	/// <summary>
	/// Priority selector. While init1 is true it asks the agent which output wins, mapping
	/// PriorityOutput1 to the "run4leg" leaf (idx1 2) and PriorityOutput2 to the "run2leg" leaf
	/// (idx1 3). Any other answer fails without ticking a child. While the chosen child runs, init1
	/// stays false, so the choice holds until the child finishes.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		if(init1)
		{
			// The int array is passed unchanged to the agent's SelectTopPriority, and the returned
			// int is cast to PriorityType.
			switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
			{
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx1 = 2; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx1 = 3; break;
			 default: return BehaveResult.Failure;
			}
		}

		// If idx1 holds neither 2 nor 3, result stays Failure and the selector fails.
		BehaveResult result = BehaveResult.Failure;
		switch(idx1)
		{
		 case 2: result = Tick2(sender); break;
		 case 3: result = Tick3(sender); break;
		}

		switch(result)
		{
		 case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
		 case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
		}

		// init1 only turns false after a Running child. A finished child has already triggered
		// Reset1, which sets it back to true.
		init1 = false;
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);

		rst1 = false;
	}

	/// <summary>
	/// Leaf for action 23 with the string parameter "run4leg". init2 is passed as the init flag and
	/// is false only while the action reports Running, so the init forward runs again after each
	/// finish. LastTickedAction is recorded on sender, the tree that dispatched the call.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult result = sender.TickAgent(23, init2, sender, "run4leg", 0.00000f);
		sender.LastTickedAction = 23;
		init2 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset2(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset2(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the action through sender.ResetAgent only if the leaf was ticked since its last
	/// reset. It passes the same string and float parameters as the tick.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(23, sender, "run4leg", 0.00000f);

		rst2 = false;
	}

	/// <summary>
	/// Same as the "run4leg" leaf but with the string parameter "run2leg".
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult result = sender.TickAgent(23, init3, sender, "run2leg", 0.00000f);
		sender.LastTickedAction = 23;
		init3 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset3(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset3(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(23, sender, "run2leg", 0.00000f);

		rst3 = false;
	}

	/// <summary>
	/// Leaf for action 21 with an empty string and float parameter 15. It runs only after the
	/// animation selector has succeeded.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result = sender.TickAgent(21, init4, sender, "", 15.00000f);
		sender.LastTickedAction = 21;
		init4 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset4(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset4(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(21, sender, "", 15.00000f);

		rst4 = false;
	}
}

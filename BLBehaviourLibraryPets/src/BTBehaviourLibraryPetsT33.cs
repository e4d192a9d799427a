/*
 * Runs one fixed behaviour tree, named "DOG/Wander", for an agent, one tick at a time. A root
 * priority node (Tick0) asks the agent's SelectTopPriority to pick one of two sequences. The first
 * stops, plays one of five priority-chosen animations, then waits. The second stops, plays
 * "WalkInPlace", then walks in random directions under a Duration decorator. Each node N has a
 * TickN/ResetN pair with its own flags (rstN, initN, idxN), so a node that returns Running resumes
 * at the same point on the next Tick. Leaves go through sender.TickAgent, which calls the
 * delegates registered for that ID or falls back to sender.ActiveAgent.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT33 : Tree {

	// Local variables
	float activeFloatParameter = 0;
	/// <summary>
	/// Non-null only while Tick or Reset is running; both methods set it on entry and null it again
	/// before returning, as they do activeData.
	/// </summary>
	IAgent activeAgent = null;
	System.Object activeData = null;
	Tree activeReferenceTree = null;
	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick.
	/// </summary>
	float lastTickTime = 0;
	/// <summary>
	/// Holds the integer of whichever LastTickedAction or LastTickedDecorator setter ran most
	/// recently, so it can hold either kind of ID.
	/// </summary>
	int lastTicked = (int)0;
	/// <summary>
	/// True only for the span of Tick; Reset reads it to decide whether to run now or defer.
	/// </summary>
	bool tickActive = false;
	/// <summary>
	/// Set when Reset is called during a tick; Tick runs the deferred Reset after the walk finishes
	/// and the active fields are cleared.
	/// </summary>
	bool resetRequest = false;
	/// <summary>
	/// Mirrors the init argument of the latest TickAgent call, exposed through TickInit.
	/// </summary>
	bool init = true;

	// Local forwards
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFWalkRandomDir = null;
	private TickForward ATFWalkRandomDir = null;
	private ResetForward ARFWalkRandomDir = null;
	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;

	// Node variables
	private int activeComponent = (int)-1;
	/// <summary>
	/// -1 whenever no TickAgent or ResetAgent call is in progress; both methods set it to -1 before
	/// returning.
	/// </summary>
	private int activeID = (int)-1;
	private System.String activeStringParameter = System.String.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Holds the node number of the branch chosen by the root (1 or 10); 0 after a reset, which
	/// makes Tick0 fail if the selection step is skipped.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// While true, the next Tick0 asks the agent for a fresh priority selection; it stays false
	/// only while the chosen branch keeps returning Running.
	/// </summary>
	private bool init0 = true;
	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN, which returns at once when it
	/// is false, so untouched nodes never send ResetAgent calls.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// Child cursor for the first sequence: 0 is Stop, 1 is the animation chooser, 2 is Wait.
	/// </summary>
	private int idx1 = 0;
	private bool rst1 = false;
	/// <summary>
	/// Each leaf's initN is passed as TickAgent's init argument. It is true for the first tick of a
	/// run and false while the leaf keeps returning Running.
	/// </summary>
	private bool init2 = true;
	private bool rst2 = false;
	/// <summary>
	/// Holds the node number 4 to 8 of the chosen animation leaf, or 0 after a reset.
	/// </summary>
	private int idx3 = 0;
	private bool init3 = true;
	private bool rst3 = false;
	private bool init4 = true;
	private bool rst4 = false;
	private bool init5 = true;
	private bool rst5 = false;
	private bool init6 = true;
	private bool rst6 = false;
	private bool init7 = true;
	private bool rst7 = false;
	private bool init8 = true;
	private bool rst8 = false;
	private bool init9 = true;
	private bool rst9 = false;
	/// <summary>
	/// Child cursor for the second sequence: 0 is Stop, 1 is WalkInPlace, 2 is the Duration node.
	/// </summary>
	private int idx10 = 0;
	private bool rst10 = false;
	private bool init11 = true;
	private bool rst11 = false;
	private bool init12 = true;
	private bool rst12 = false;
	private bool init13 = true;
	private bool rst13 = false;
	private bool init14 = true;
	private bool rst14 = false;

	// Initializer
	internal BTBehaviourLibraryPetsT33(IAgent agent, bool reflectAgent) {
		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Reflects forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryPetsT33(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Only calls Core.Init; base.Init and forward binding are left to the caller.
	/// </summary>
	internal BTBehaviourLibraryPetsT33() {
		Core.Init();
	}

	// Properties
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	/// <summary>
	/// Constant rate of 3 for this tree.
	/// </summary>
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override System.Object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Writing this also overwrites lastTicked, as does the decorator setter on the next line.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "DOG/Wander"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return (int)activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 90; } }
	public override bool DebugAvailable { get { return false; } }
	public override Byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true; the setter discards the value.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	/// <summary>
	/// Entering any node clears activeReferenceTree along with recording the node number.
	/// </summary>
	private void SetActiveComponent(int id) { activeComponent = id; activeReferenceTree = null; }

	//Node handlers
	public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data) {

		// The agent and data stay visible through ActiveAgent and ActiveData for the whole walk
		// from the root and are cleared afterwards.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested from inside the walk ran only as far as setting resetRequest; it is
		// carried out here, after tickActive is false again.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	
	}

	public override void Reset(IAgent agent, Tree sender, System.Object data) {

		// Resetting mid-tick would clear node state the walk is still using, so the request is
		// recorded and Tick replays it with its own arguments.
		if (tickActive) {
			resetRequest = true;
			return;
		}		
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// The action, decorator and context are put back to Unknown, but lastTicked keeps its last
		// integer.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	}

	public override BehaveResult TickAgent(int id, bool init, Tree sender, System.String stringParameter, System.Single floatParameter) {

		// Every case overwrites this value, and unknown IDs set Failure.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		var o = id;
		// Each case label pairs a numeric ID with its forward fields: 30 with WalkRandomDir, 25
		// with Stop, 23 with StartAnimation, 29 with Wait, 32 with Duration.
		switch (o) {
			case 30: {
				// The init forward is called only when init is true and a forward is set. A
				// Failure from it ends the call without a tick; otherwise the tick forward also
				// runs in the same call, or, when no tick forward is set, sender.ActiveAgent.Tick.
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
				else if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); }
				else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 25: {
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
				else if (ATFStop != null) { result = ATFStop(sender); }
				else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 23: {
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
				else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
				else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 29: {
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
				else if (ATFWait != null) { result = ATFWait(sender); }
				else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 32: {
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
				else if (DTFDuration != null) { result = DTFDuration(sender); }
				else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			// An ID with no case is logged and treated as Failure.
			default: { Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break; }
		}
		// The per-call fields are cleared so ActiveID and the parameters are meaningful only
		// inside a call.
		activeID = -1;
		activeStringParameter = System.String.Empty;
		activeFloatParameter= 0;
		return result;

	}

	public override void ResetAgent(int id, Tree sender, System.String stringParameter, System.Single floatParameter) {

		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		var o = id;
		switch (o) {
			// When a reset forward is set it handles the reset alone and the method returns early
			// without calling the agent.
			case 30: { if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break; }
			case 25: { if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break; }
			case 23: { if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break; }
			case 29: { if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break; }
			case 32: { if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break; }
		}
		// Reached when no reset forward is set or the ID has no case; unknown IDs are passed to
		// the agent without any error being logged.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = System.String.Empty;
		activeFloatParameter= 0;

	}

	/// <summary>
	/// Returns true and stores the delegate only for the five known IDs; any other ID leaves every
	/// field unchanged and returns false, as do the two methods below.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		var o = id;
		switch(o) {
			case 25: { AIFStop = init; return true; }
			case 23: { AIFStartAnimation = init; return true; }
			case 29: { AIFWait = init; return true; }
			case 30: { AIFWalkRandomDir = init; return true; }
			case 32: { DIFDuration = init; return true; }
		}
		return false;
	}

	public override bool SetTickForward(int id, TickForward tick) {
		var o = id;
		switch(o) {
			case 25: { ATFStop = tick; return true; }
			case 23: { ATFStartAnimation = tick; return true; }
			case 29: { ATFWait = tick; return true; }
			case 30: { ATFWalkRandomDir = tick; return true; }
			case 32: { DTFDuration = tick; return true; }
		}
		return false;
	}

	public override bool SetResetForward(int id, ResetForward reset) {
		var o = id;
		switch(o) {
			case 25: { ARFStop = reset; return true; }
			case 23: { ARFStartAnimation = reset; return true; }
			case 29: { ARFWait = reset; return true; }
			case 30: { ARFWalkRandomDir = reset; return true; }
			case 32: { DRFDuration = reset; return true; }
		}
		return false;
	}	

	/// <summary>
	/// A null target binds nothing. Otherwise each known action and the Duration decorator is bound
	/// by ID through the overload, which takes a method name built from the type name plus "Action"
	/// or "Decorator".
	/// </summary>
	public override void ReflectForwards(System.Object target) {
		if (target != null) {
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir, "WalkRandomDirAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.Duration, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes all fifteen forward fields by reference, with the target, to Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(System.Object target) {
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}

	// Node ticks

	private BehaveResult Tick0(Tree sender)
	{ // PrioritySequence

		// Marked before anything else so Reset0 will act even if this tick fails during selection.
		rst0 = true;
		SetActiveComponent(0);
		// Selection happens only at the start of a run. While the chosen branch returns Running,
		// later ticks go straight back to it without asking the agent again.
		if (init0) {
			// The agent's answer is cast to PriorityType; only the first two outputs name a
			// branch, and every other value fails the root.
			BLBehaviourLibraryPets.PriorityType selectResult = (BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 2 });
			switch(selectResult) {	
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx0 = 1; break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx0 = 10; break;
				case BLBehaviourLibraryPets.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}

		BehaveResult result = BehaveResult.Failure;
		// An idx0 other than 1 or 10 leaves result at Failure.
		switch(idx0) {
			case 1: { result = Tick1(sender); break; }
			case 10: { result = Tick10(sender); break; }
		}
		switch(result) {
			// A finished branch resets the whole root, so the next Tick selects a branch again.
			case BehaveResult.Success: { Reset0(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset0(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { init0 = false; return BehaveResult.Running; }
		}
		return BehaveResult.Failure;

	} // PrioritySequence

	
	private void Reset0(Tree sender) {

		// Nothing below was ticked since the last reset, so there is nothing to undo.
		if (!rst0) { return; }
		init0 = true;
		idx0 = 0;
		// Both branches are reset, but the rst guards make the branch that was not run return
		// immediately.
		Reset1(sender);
		Reset10(sender);
		rst0 = false;

	} // PrioritySequence

	private BehaveResult Tick1(Tree sender)
	{ // Sequence

		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		// idx1 survives between ticks, so a Running child is resumed on the next Tick rather than
		// restarted.
		switch (idx1) {
			case 0: { result = Tick2(sender); break; }
			case 1: { result = Tick3(sender); break; }
			case 2: { result = Tick9(sender); break; }
			// A cursor past the last child counts as a finished sequence.
			default: { Reset1(sender); return BehaveResult.Success; }
		}
		switch(result) {
			// After a success the cursor advances and a finished sequence resets. If Stop just
			// succeeded, the method recurses so the animation chooser starts in the same tick;
			// after the animation succeeds it returns Running, and Wait starts on the next tick.
			case BehaveResult.Success: { ++idx1; if (idx1 >= 3) { Reset1(sender); return BehaveResult.Success; } if (idx1-1 == 0) { return Tick1(sender); } else if (idx1-1 == 2) { return Tick1(sender); } else { return BehaveResult.Running; } }
			case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
		}
		// Only Running reaches here.
		return BehaveResult.Running;

	} // Sequence

	
	private void Reset1(Tree sender) {

		if (!rst1) { return; }
		// Rewinds the cursor before resetting the children so a later tick starts again at Stop.
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset9(sender);
		rst1 = false;

	} // Sequence

	private BehaveResult Tick2(Tree sender) //Action
	{ // Stop

		rst2 = true;
		SetActiveComponent(2);
		// Leaf nodes pass no string and a float of 0; the result comes from TickAgent's forward or
		// agent fallback.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init2, sender, System.String.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
		// Example: Running leaves init2 false, so the next call skips the init forward; Success or
		// Failure sets it true, and Reset2 does too.
		init2 = (result != BehaveResult.Running);
		switch(result) {
			case BehaveResult.Success: { Reset2(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset2(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { return BehaveResult.Running; }
		}
		return BehaveResult.Running;

	} // Stop

	
	private void Reset2(Tree sender) { //Action

		if (!rst2) { return; }
		init2 = true;
		// The reset passes the same ID and parameters the tick used, so the forward or agent sees
		// a matching pair.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, System.String.Empty, 0f);
		rst2 = false;

	} // Stop

	private BehaveResult Tick3(Tree sender)
	{ // PrioritySequence

		// Tick3 follows the same shape as Tick0 but chooses among five animation leaves.
		rst3 = true;
		SetActiveComponent(3);
		if (init3) {
			// Ten integers are passed; the result names one of five outputs.
			BLBehaviourLibraryPets.PriorityType selectResult = (BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 4, 0, 1, 2, 3, 4 });
			switch(selectResult) {	
				// Output 1 to 5 maps to node numbers 4 to 8: "idle", "barking", "howl",
				// "scratching" and "beg".
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx3 = 4; break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx3 = 5; break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput3: idx3 = 6; break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput4: idx3 = 7; break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput5: idx3 = 8; break;
				case BLBehaviourLibraryPets.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}

		BehaveResult result = BehaveResult.Failure;
		// Dispatches to the leaf chosen at selection time; idx3 of 0 leaves result at Failure.
		switch(idx3) {
			case 4: { result = Tick4(sender); break; }
			case 5: { result = Tick5(sender); break; }
			case 6: { result = Tick6(sender); break; }
			case 7: { result = Tick7(sender); break; }
			case 8: { result = Tick8(sender); break; }
		}
		switch(result) {
			case BehaveResult.Success: { Reset3(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset3(sender); return BehaveResult.Failure; }
			// Keeping init3 false holds the chosen animation across ticks until it finishes.
			case BehaveResult.Running: { init3 = false; return BehaveResult.Running; }
		}
		return BehaveResult.Failure;

	} // PrioritySequence

	
	private void Reset3(Tree sender) {

		if (!rst3) { return; }
		// The selection is cleared, so the next run of this node asks the agent again.
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst3 = false;

	} // PrioritySequence

	private BehaveResult Tick4(Tree sender) //Action
	{ // StartAnimation

		rst4 = true;
		SetActiveComponent(4);
		// Plays "idle" through the StartAnimation ID; Tick5 to Tick8 repeat this leaf with the
		// other animation names.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init4, sender, "idle", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init4 = (result != BehaveResult.Running);
		switch(result) {
			case BehaveResult.Success: { Reset4(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset4(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { return BehaveResult.Running; }
		}
		return BehaveResult.Running;

	} // StartAnimation

	
	private void Reset4(Tree sender) { //Action

		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "idle", 0f);
		rst4 = false;

	} // StartAnimation

	private BehaveResult Tick5(Tree sender) //Action
	{ // StartAnimation

		rst5 = true;
		SetActiveComponent(5);
		// Same as Tick4 with "barking" as the string parameter.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init5, sender, "barking", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init5 = (result != BehaveResult.Running);
		switch(result) {
			case BehaveResult.Success: { Reset5(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset5(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { return BehaveResult.Running; }
		}
		return BehaveResult.Running;

	} // StartAnimation

	
	private void Reset5(Tree sender) { //Action

		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "barking", 0f);
		rst5 = false;

	} // StartAnimation

	private BehaveResult Tick6(Tree sender) //Action
	{ // StartAnimation

		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init6, sender, "howl", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init6 = (result != BehaveResult.Running);
		switch(result) {
			case BehaveResult.Success: { Reset6(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset6(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { return BehaveResult.Running; }
		}
		return BehaveResult.Running;

	} // StartAnimation

	
	private void Reset6(Tree sender) { //Action

		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "howl", 0f);
		rst6 = false;

	} // StartAnimation

	private BehaveResult Tick7(Tree sender) //Action
	{ // StartAnimation

		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init7, sender, "scratching", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init7 = (result != BehaveResult.Running);
		switch(result) {
			case BehaveResult.Success: { Reset7(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset7(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { return BehaveResult.Running; }
		}
		return BehaveResult.Running;

	} // StartAnimation

	
	private void Reset7(Tree sender) { //Action

		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "scratching", 0f);
		rst7 = false;

	} // StartAnimation

	private BehaveResult Tick8(Tree sender) //Action
	{ // StartAnimation

		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init8, sender, "beg", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init8 = (result != BehaveResult.Running);
		switch(result) {
			case BehaveResult.Success: { Reset8(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset8(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { return BehaveResult.Running; }
		}
		return BehaveResult.Running;

	} // StartAnimation

	
	private void Reset8(Tree sender) { //Action

		if (!rst8) { return; }
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "beg", 0f);
		rst8 = false;

	} // StartAnimation

	private BehaveResult Tick9(Tree sender) //Action
	{ // Wait

		rst9 = true;
		SetActiveComponent(9);
		// The Wait leaf passes 2 as its float parameter, so a duration-style handler gets its
		// length from ActiveFloatParameter during the call.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init9, sender, System.String.Empty, 2f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
		init9 = (result != BehaveResult.Running);
		switch(result) {
			case BehaveResult.Success: { Reset9(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset9(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { return BehaveResult.Running; }
		}
		return BehaveResult.Running;

	} // Wait

	
	private void Reset9(Tree sender) { //Action

		if (!rst9) { return; }
		init9 = true;
		// Reset passes the same 2 so the handler's reset sees the value it was ticked with.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, System.String.Empty, 2f);
		rst9 = false;

	} // Wait

	private BehaveResult Tick10(Tree sender)
	{ // Sequence

		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result;
		// Same cursor scheme as Tick1, with Stop, WalkInPlace and the Duration node as children.
		switch (idx10) {
			case 0: { result = Tick11(sender); break; }
			case 1: { result = Tick12(sender); break; }
			case 2: { result = Tick13(sender); break; }
			default: { Reset10(sender); return BehaveResult.Success; }
		}
		switch(result) {
			// Example: Stop succeeds, idx10 becomes 1 and the method recurses into WalkInPlace. If
			// that succeeds too, idx10 becomes 2 and it recurses again, so Duration starts in the
			// same tick. Duration's success ends the sequence.
			case BehaveResult.Success: { ++idx10; if (idx10 >= 3) { Reset10(sender); return BehaveResult.Success; } if (idx10-1 == 0) { return Tick10(sender); } else if (idx10-1 == 1) { return Tick10(sender); } else { return BehaveResult.Running; } }
			case BehaveResult.Failure: { Reset10(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;

	} // Sequence

	
	/// <summary>
	/// Resetting node 13 also resets its child node 14 through Reset13.
	/// </summary>
	private void Reset10(Tree sender) {

		if (!rst10) { return; }
		idx10 = 0;
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		rst10 = false;

	} // Sequence

	private BehaveResult Tick11(Tree sender) //Action
	{ // Stop

		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init11, sender, System.String.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
		init11 = (result != BehaveResult.Running);
		switch(result) {
			case BehaveResult.Success: { Reset11(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset11(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { return BehaveResult.Running; }
		}
		return BehaveResult.Running;

	} // Stop

	
	private void Reset11(Tree sender) { //Action

		if (!rst11) { return; }
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, System.String.Empty, 0f);
		rst11 = false;

	} // Stop

	private BehaveResult Tick12(Tree sender) //Action
	{ // StartAnimation

		rst12 = true;
		SetActiveComponent(12);
		// Plays "WalkInPlace" before the random walk starts.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init12, sender, "WalkInPlace", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init12 = (result != BehaveResult.Running);
		switch(result) {
			case BehaveResult.Success: { Reset12(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset12(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { return BehaveResult.Running; }
		}
		return BehaveResult.Running;

	} // StartAnimation

	
	private void Reset12(Tree sender) { //Action

		if (!rst12) { return; }
		init12 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "WalkInPlace", 0f);
		rst12 = false;

	} // StartAnimation

	private BehaveResult Tick13(Tree sender)
	{ // Duration

		rst13 = true;
		SetActiveComponent(13);
		// The decorator itself is ticked first with a float of 1.5, and its result decides whether
		// and how the child runs. init13 is not derived from the result; it is cleared on the
		// Running paths below and set again by Reset13.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, init13, sender, System.String.Empty, 1.5f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.Duration;
		switch(result) {
			// On decorator Success the child's outcome is the node's outcome: a finished child
			// resets the decorator and passes on its result, and a running child keeps the node
			// running.
			case BehaveResult.Success: {
				switch(Tick14(sender)) {
					case BehaveResult.Success: { Reset13(sender); return BehaveResult.Success; }
					case BehaveResult.Failure: { Reset13(sender); return BehaveResult.Failure; }
					default: { init13 = false; return BehaveResult.Running; }
				}
			}
			// A decorator Failure resets the subtree and reports Success, so the enclosing
			// sequence completes rather than failing.
			case BehaveResult.Failure: { Reset13(sender); return BehaveResult.Success; }
			default: {
				// While the decorator reports Running, the child is ticked each time. A child that
				// finishes is reset on its own, so it starts over on the next tick, and the node
				// stays Running.
				switch(Tick14(sender)) {
					case BehaveResult.Success: { Reset14(sender); break; }
					case BehaveResult.Failure: { Reset14(sender); break; }
				}
				init13 = false; return BehaveResult.Running;
			}
		}

	} // Duration

	
	private void Reset13(Tree sender) {

		if (!rst13) { return; }
		init13 = true;
		// The decorator is reset through ResetAgent with its 1.5 parameter before its child is
		// reset.
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, sender, System.String.Empty, 1.5f);
		Reset14(sender);
		rst13 = false;

	} // Duration

	private BehaveResult Tick14(Tree sender) //Action
	{ // WalkRandomDir

		rst14 = true;
		SetActiveComponent(14);
		// WalkRandomDir is ticked with 0.5 as its float parameter, read through
		// ActiveFloatParameter while the call lasts.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir, init14, sender, System.String.Empty, 0.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir;
		init14 = (result != BehaveResult.Running);
		switch(result) {
			case BehaveResult.Success: { Reset14(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset14(sender); return BehaveResult.Failure; }
			case BehaveResult.Running: { return BehaveResult.Running; }
		}
		return BehaveResult.Running;

	} // WalkRandomDir

	
	private void Reset14(Tree sender) { //Action

		if (!rst14) { return; }
		init14 = true;
		// Reset uses the same 0.5 so the forward or agent reset sees the tick's parameters.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir, sender, System.String.Empty, 0.5f);
		rst14 = false;

	} // WalkRandomDir

}

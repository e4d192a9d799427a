/*
 * Runs one fixed behaviour tree as a root sequence of three steps: action 23 (StartAnimation,
 * parameter "Run"), then action 8 (DragonSeekTarget, float 1), then decorator 39 (IfTargetHigh)
 * guarding a two-step sequence of action 16 (Jump) and action 12 (Fly). A caller drives it through
 * Tick, which sets the shared active agent and data, walks the nested TickN methods from the saved
 * child indexes, and then clears those fields again. Reset unwinds the same nodes through the
 * matching ResetN methods. Each leaf goes through sender.TickAgent, which calls a delegate
 * registered for its id or falls back to the agent's own Tick or Reset. Progress is kept in the
 * idx, init and rst fields, so a Running tree resumes where it stopped on the next Tick.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT68 : Behave.Runtime.Tree
{
	/// <summary>
	/// The active agent and data are set only while Tick or Reset runs, and the active id and
	/// parameters only while TickAgent or ResetAgent runs; outside those calls they hold their
	/// cleared values.
	/// </summary>
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	/// <summary>
	/// Holds the id most recently written through either LastTickedAction or LastTickedDecorator,
	/// whichever setter ran last.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// True only inside Tick; Reset checks it and sets resetRequest instead of unwinding nodes that
	/// are still on the call stack.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	/// <summary>
	/// Each id has three delegates: an init forward (AIF/DIF) that may veto the first tick, a tick
	/// forward (ATF/DTF) that replaces the agent's Tick, and a reset forward (ARF/DRF) that
	/// replaces the agent's Reset. A null field means the fallback is used.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFJump;
	TickForward ATFJump;
	ResetForward ARFJump;
	TickForward AIFFly;
	TickForward ATFFly;
	ResetForward ARFFly;
	TickForward AIFDragonSeekTarget;
	TickForward ATFDragonSeekTarget;
	ResetForward ARFDragonSeekTarget;
	TickForward DIFIfTargetHigh;
	TickForward DTFIfTargetHigh;
	ResetForward DRFIfTargetHigh;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// -1 marks that no tree node or leaf id is active.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;

	/// <summary>
	/// While a flag is true, the next TickAgent call for that node passes init true, so its init
	/// forward runs. Each flag is cleared while the leaf reports Running and set again when it
	/// finishes or is reset.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init5 = true;
	bool init6 = true;

	internal BTBehaviourLibraryPetsT68 ()
	{
		Behave.Runtime.Core.Init ();
	}

	internal BTBehaviourLibraryPetsT68 (IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init ();
		// Reflection runs after Init, so forwards are bound only once the agent is set up.
		Init (agent);
		if (reflectAgent) {
			ReflectForwards (agent);
		}
	}

	internal BTBehaviourLibraryPetsT68 (IAgent agent)
	: this (agent, true)
	{
	}

	public override Type LibraryActions
	{
		get {
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	public override bool TickActive
	{
		get {
			return tickActive;
		}
	}

	public override int ActiveContext
	{
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	public override float Frequency
	{
		get {
			return 3f;
		}
	}

	public override int ActiveID
	{
		get {
			return activeID;
		}
	}

	public override string ActiveStringParameter
	{
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get {
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent
	{
		get {
			return activeAgent;
		}
	}

	public override object ActiveData
	{
		get {
			return activeData;
		}
	}

	public override int LastTicked
	{
		get {
			return lastTicked;
		}
	}

	/// <summary>
	/// The setter also copies the value into lastTicked, so LastTicked follows the latest action or
	/// decorator.
	/// </summary>
	public override int LastTickedAction
	{
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get {
			return lastTickTime;
		}
	}

	public override string Name
	{
		get {
			return "FLYING/DragonCollectLoot";
		}
	}

	public override string ToString ()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get {
			return activeComponent;
		}
	}

	public override bool TickInit
	{
		get {
			return init;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get {
			return activeReferenceTree;
		}
	}

	public override int DataSize
	{
		get {
			return 66;
		}
	}

	public override bool DebugAvailable
	{
		get {
			return false;
		}
	}

	public override byte[] AssetData
	{
		get {
			return null;
		}
	}

	public override bool Plugged
	{
		get {
			return true;
		}
		set {
		}
	}

	/// <summary>
	/// Records which node (0 to 6, matching Tick0 to Tick6) is being evaluated and clears any
	/// reference tree.
	/// </summary>
	void SetActiveComponent (int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// The time is stamped before evaluation, so LastTickTime reports when this tick started.
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0 (sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested during evaluation is carried out here, after the tick has finished and
		// tickActive is false, with the same agent and data.
		if (resetRequest) {
			Reset (agent, sender, data);
		}

		return result;
	}

	public override void Reset (IAgent agent, Tree sender, object data)
	{
		// The request is deferred so that nodes still inside Tick0 are not reset under it.
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0 (sender);

		activeData = null;
		activeAgent = null;
		// Only the action, decorator and context are returned to Unknown; node indexes are cleared
		// by Reset0.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// For each known id, init true first runs the init forward if one is set, and a Failure
		// from it ends the call with Failure. Otherwise the tick forward runs if set, or else the
		// sender's active agent ticks. With init false, the init forward is skipped entirely.
		switch (id) {
		case 23:
			result = !init || AIFStartAnimation == null || AIFStartAnimation (sender) != BehaveResult.Failure ? (ATFStartAnimation != null ? ATFStartAnimation (sender) : sender.ActiveAgent.Tick (sender)) : BehaveResult.Failure;
			break;
		case 16:
			result = !init || AIFJump == null || AIFJump (sender) != BehaveResult.Failure ? (ATFJump != null ? ATFJump (sender) : sender.ActiveAgent.Tick (sender)) : BehaveResult.Failure;
			break;
		case 12:
			result = !init || AIFFly == null || AIFFly (sender) != BehaveResult.Failure ? (ATFFly != null ? ATFFly (sender) : sender.ActiveAgent.Tick (sender)) : BehaveResult.Failure;
			break;
		case 8:
			result = !init || AIFDragonSeekTarget == null || AIFDragonSeekTarget (sender) != BehaveResult.Failure ? (ATFDragonSeekTarget != null ? ATFDragonSeekTarget (sender) : sender.ActiveAgent.Tick (sender)) : BehaveResult.Failure;
			break;
		case 39:
			result = !init || DIFIfTargetHigh == null || DIFIfTargetHigh (sender) != BehaveResult.Failure ? (DTFIfTargetHigh != null ? DTFIfTargetHigh (sender) : sender.ActiveAgent.Tick (sender)) : BehaveResult.Failure;
			break;
		default:
			// Ids outside the five used by this tree are logged and fail.
			Resources.LogError ("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// A registered reset forward replaces the agent's Reset and returns early; otherwise the
		// switch falls through to the agent's own Reset.
		switch (id) {
		case 23:
			if (ARFStartAnimation != null) {
				ARFStartAnimation (sender);
				activeID = -1;
				return;
			}
			break;
		case 16:
			if (ARFJump != null) {
				ARFJump (sender);
				activeID = -1;
				return;
			}
			break;
		case 12:
			if (ARFFly != null) {
				ARFFly (sender);
				activeID = -1;
				return;
			}
			break;
		case 8:
			if (ARFDragonSeekTarget != null) {
				ARFDragonSeekTarget (sender);
				activeID = -1;
				return;
			}
			break;
		case 39:
			if (DRFIfTargetHigh != null) {
				DRFIfTargetHigh (sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset (sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	public override bool SetInitForward (int id, TickForward init)
	{
		// Returns false and stores nothing for ids this tree does not use; passing null clears
		// that forward.
		switch (id) {
		case 23:
			AIFStartAnimation = init;
			break;
		case 16:
			AIFJump = init;
			break;
		case 12:
			AIFFly = init;
			break;
		case 8:
			AIFDragonSeekTarget = init;
			break;
		case 39:
			DIFIfTargetHigh = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward (int id, TickForward tick)
	{
		switch (id) {
		case 23:
			ATFStartAnimation = tick;
			break;
		case 16:
			ATFJump = tick;
			break;
		case 12:
			ATFFly = tick;
			break;
		case 8:
			ATFDragonSeekTarget = tick;
			break;
		case 39:
			DTFIfTargetHigh = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch (id) {
		case 23:
			ARFStartAnimation = reset;
			break;
		case 16:
			ARFJump = reset;
			break;
		case 12:
			ARFFly = reset;
			break;
		case 8:
			ARFDragonSeekTarget = reset;
			break;
		case 39:
			DRFIfTargetHigh = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	public override void ReflectForwards (object target)
	{
		// Pairs each id with the name used to look up its handlers on the target; a null target
		// leaves every forward unchanged.
		if (target != null) {
			ReflectForwards (target, 23, "StartAnimationAction");
			ReflectForwards (target, 16, "JumpAction");
			ReflectForwards (target, 12, "FlyAction");
			ReflectForwards (target, 8, "DragonSeekTargetAction");
			ReflectForwards (target, 39, "IfTargetHighDecorator");
		}
	}

	public override void ResetForwards (object target)
	{
		// Passes each of the fifteen forward fields by reference to Resources.ClearDelegate
		// together with the target.
		Resources.ClearDelegate<TickForward> (ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward> (ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward> (ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward> (ref AIFJump, target);
		Resources.ClearDelegate<TickForward> (ref ATFJump, target);
		Resources.ClearDelegate<ResetForward> (ref ARFJump, target);
		Resources.ClearDelegate<TickForward> (ref AIFFly, target);
		Resources.ClearDelegate<TickForward> (ref ATFFly, target);
		Resources.ClearDelegate<ResetForward> (ref ARFFly, target);
		Resources.ClearDelegate<TickForward> (ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward> (ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate<ResetForward> (ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward> (ref DIFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward> (ref DTFIfTargetHigh, target);
		Resources.ClearDelegate<ResetForward> (ref DRFIfTargetHigh, target);
	}

	/// <summary>
	/// idx0 is the root sequence's next child (0 to 2); rst0 marks that this node has ticked since
	/// its last reset, so Reset0 has work to do.
	/// </summary>
	bool rst0;
	int idx0;
	/// <summary>
	/// Trace from idx0 = 0: if action 23 succeeds, idx0 becomes 1 and Tick0 recurses at once to
	/// start action 8 in the same call. When action 8 succeeds, idx0 becomes 2 and Running is
	/// returned, so the decorator branch starts on the next Tick. Its success makes idx0 3, which
	/// resets the sequence and returns Success.
	/// </summary>
	BehaveResult Tick0 (Tree sender)
	{
		rst0 = true;
		SetActiveComponent (0);

		BehaveResult result;
		switch (idx0) {
		case 0:
			result = Tick1 (sender);
			break;
		case 1:
			result = Tick2 (sender);
			break;
		case 2:
			result = Tick3 (sender);
			break;
		default:
			Reset0 (sender);
			return BehaveResult.Success;
		}

		switch (result) {
		// Any child failure resets the whole sequence, so the next Tick starts again from action
		// 23.
		case BehaveResult.Failure:
			Reset0 (sender);
			return BehaveResult.Failure;
		case BehaveResult.Success:
			idx0 = idx0 + 1;
			if (idx0 >= 3) {
				Reset0 (sender);
				return BehaveResult.Success; // End of Sequence
			}
			if (idx0 == 1) {
				return Tick0 (sender);
			}
			return BehaveResult.Running;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded by rst0 so repeated resets do nothing until the node ticks again; it resets every
	/// child, including those not yet reached.
	/// </summary>
	void Reset0 (Tree sender)
	{
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1 (sender);
		Reset2 (sender);
		Reset3 (sender);
		rst0 = false;
	}

	bool rst1;
	BehaveResult Tick1 (Tree sender)
	{
		rst1 = true;
		SetActiveComponent (1);

		// Ticks through the sender, which may be another tree, passing the "Run" string parameter
		// to action 23.
		BehaveResult result = sender.TickAgent (23, init1, sender, "Run", 0f);
		sender.LastTickedAction = 23;
		// Keeps init true unless the action is still Running, so a restarted action gets its init
		// forward again.
		init1 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Failure:
			Reset1 (sender);
			return BehaveResult.Failure;
		case BehaveResult.Success:
			Reset1 (sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	void Reset1 (Tree sender)
	{
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent (23, sender, "Run", 0f);
		rst1 = false;
	}

	bool rst2;
	BehaveResult Tick2 (Tree sender)
	{
		rst2 = true;
		SetActiveComponent (2);

		// Action 8 receives an empty string and the float parameter 1.
		BehaveResult result = sender.TickAgent (8, init2, sender, string.Empty, 1f);
		sender.LastTickedAction = 8;
		init2 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Failure:
			Reset2 (sender);
			return BehaveResult.Failure;
		case BehaveResult.Success:
			Reset2 (sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	void Reset2 (Tree sender)
	{
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent (8, sender, string.Empty, 1f);
		rst2 = false;
	}

	bool rst3;
	/// <summary>
	/// Decorator node: if action 39 succeeds, the inner sequence runs and its result is passed up.
	/// </summary>
	BehaveResult Tick3 (Tree sender)
	{
		rst3 = true;
		SetActiveComponent (3);

		BehaveResult result = sender.TickAgent (39, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 39;
		switch (result) {
		// A failing decorator returns Success, so the root sequence treats the branch as done
		// without running Jump or Fly.
		case BehaveResult.Failure:
			Reset3 (sender);
			return BehaveResult.Success;
		case BehaveResult.Success:
			BehaveResult result4 = Tick4 (sender);
			switch (result4) {
			case BehaveResult.Failure:
				Reset3 (sender);
				return BehaveResult.Failure;
			case BehaveResult.Success:
				Reset3 (sender);
				return BehaveResult.Success;
			}
			init3 = false;
			return BehaveResult.Running;
		default:
			// While the decorator is Running, the inner sequence is still ticked; if it finishes
			// it is reset so it starts over, and the node reports Running.
			BehaveResult result3 = Tick4 (sender);
			switch (result3) {
			case BehaveResult.Failure:
			case BehaveResult.Success:
				Reset4 (sender);
				break;
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resetting the decorator also resets its inner sequence, so both restart together.
	/// </summary>
	void Reset3 (Tree sender)
	{
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent (39, sender, string.Empty, 0f);
		Reset4 (sender);
		rst3 = false;
	}

	bool rst4;
	int idx4;
	/// <summary>
	/// Inner sequence: idx4 0 runs Jump and 1 runs Fly. When Jump succeeds, idx4 becomes 1 and Fly
	/// starts in the same call; Fly's success makes idx4 2, which resets the sequence and returns
	/// Success.
	/// </summary>
	BehaveResult Tick4 (Tree sender)
	{
		rst4 = true;
		SetActiveComponent (4);

		BehaveResult result;
		switch (idx4) {
		case 0:
			result = Tick5 (sender);
			break;
		case 1:
			result = Tick6 (sender);
			break;
		default:
			Reset4 (sender);
			return BehaveResult.Success;
		}

		switch (result) {
		// Failure of either step resets the sequence, so the next pass starts again with Jump.
		case BehaveResult.Failure:
			Reset4 (sender);
			return BehaveResult.Failure; // End of Sequence
		case BehaveResult.Success:
			idx4 = idx4 + 1;
			if (idx4 >= 2) {
				Reset4 (sender);
				return BehaveResult.Success;
			}
			if (idx4 == 1) {
				return Tick4 (sender);
			}
			if (idx4 == 2) {
				return Tick4 (sender);
			}
			return BehaveResult.Running;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded by rst4; it returns idx4 to 0 and resets both leaves.
	/// </summary>
	void Reset4 (Tree sender)
	{
		if (!rst4) {
			return;
		}
		idx4 = 0;
		Reset5 (sender);
		Reset6 (sender);
		rst4 = false;
	}

	bool rst5;
	BehaveResult Tick5 (Tree sender)
	{
		rst5 = true;
		SetActiveComponent (5);

		// Jump (id 16) is ticked with empty parameters; its init flag follows the same Running
		// rule as the other leaves.
		BehaveResult result = sender.TickAgent (16, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 16;
		init5 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Failure:
			Reset5 (sender);
			return BehaveResult.Failure;
		case BehaveResult.Success:
			Reset5 (sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	void Reset5 (Tree sender)
	{
		if (!rst5) {
			return;
		}
		init5 = true;
		sender.ResetAgent (16, sender, string.Empty, 0f);
		rst5 = false;
	}

	bool rst6;
	BehaveResult Tick6 (Tree sender)
	{
		rst6 = true;
		SetActiveComponent (6);

		// Fly (id 12) runs only after Jump has succeeded in this pass of the sequence.
		BehaveResult result = sender.TickAgent (12, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 12;
		init6 = result != BehaveResult.Running;
		switch (result) {
		case BehaveResult.Failure:
			Reset6 (sender);
			return BehaveResult.Failure;
		case BehaveResult.Success:
			Reset6 (sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded by rst6, so the agent's reset for Fly is called only if Fly has ticked since its
	/// last reset.
	/// </summary>
	void Reset6 (Tree sender)
	{
		if (!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent (12, sender, string.Empty, 0f);
		rst6 = false;
	}
}

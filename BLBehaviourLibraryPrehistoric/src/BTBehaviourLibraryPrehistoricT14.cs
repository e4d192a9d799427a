/*
 * Runs another fixed behaviour tree in the same unrolled form. Tick0 is a priority selector: on
 * its first tick it asks the agent to choose one of three sequences, then keeps ticking that
 * sequence until it finishes. Node 1 stops, plays "Idle", waits, passes "True" to EnableBreath,
 * waits and plays "Stand". Node 8 stops, plays "Stand" and waits. Node 12 stops, plays "Walk" and
 * runs WalkRandomDir under a Duration decorator. Leaves go through sender.TickAgent and
 * sender.ResetAgent, and a Reset arriving during a tick waits until Tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT14 : Tree {

	/// <summary>
	/// The agent, data and parameter fields are per-call context behind the Active* properties.
	/// They are set while Tick, Reset, TickAgent or ResetAgent runs and emptied afterwards.
	/// </summary>
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	/// <summary>
	/// Numeric id of the action or decorator recorded last. Both LastTicked* setters write it.
	/// </summary>
	int lastTicked;

	/// <summary>
	/// tickActive lets Reset detect that it was called during a tick and defer itself through
	/// resetRequest. init holds the current TickAgent init flag for TickInit.
	/// </summary>
	bool tickActive, resetRequest, init;
	/// <summary>
	/// There are delegate triples for six library entries: an init delegate used only on init
	/// ticks, a per-tick delegate and a reset delegate. A null slot sends the call to the sender's
	/// agent.
	/// </summary>
	TickForward AIFStop, ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait, ATFWait;
	ResetForward ARFWait;
	TickForward AIFEnableBreath, ATFEnableBreath;
	ResetForward ARFEnableBreath;
	TickForward AIFWalkRandomDir, ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward DIFDuration, DTFDuration;
	ResetForward DRFDuration;

	/// <summary>
	/// idx0 stores the component number chosen by the selector (1, 8 or 12). idx1, idx8 and idx12
	/// are positions within the three sequences.
	/// </summary>
	int idx0, idx1, idx8, idx12;
	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN, so a node that never ran since its
	/// last reset is not reset again.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9, rst10, rst11, rst12, rst13, rst14, rst15, rst16;

	internal BTBehaviourLibraryPrehistoricT14(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		// Only the selector (node 0), the leaves and the decorator have init flags. The sequences
		// 1, 8 and 12 track their progress through idx fields instead.
		init0 = init2 = init3 = init4 = init5 = init6 = init7 = init9 = init10 = init11 = init13 = init14 = init15 = init16 = true;

		// Core.Init runs before base.Init(agent). With reflectAgent true, the agent is then given
		// to ReflectForwards.
		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Delegates to the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT14(IAgent agent) : this(agent, true) { }

	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	bool init0 = true, init2 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true, init9 = true, init10 = true, init11 = true, init13 = true, init14 = true, init15 = true, init16 = true;

	internal BTBehaviourLibraryPrehistoricT14() {
		// This constructor only calls Core.Init. It neither calls base.Init nor reflects handlers.
		Core.Init();
	}

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The context is stored as ContextType and exposed as int. Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Either setter also updates lastTicked, so LastTicked follows whichever of the two was set
	/// last.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FLYING/DragonWander"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	/// <summary>
	/// These members are fixed: a constant data size, no debug support, no asset bytes, and a
	/// Plugged property that ignores assignments.
	/// </summary>
	public override int DataSize { get { return 165; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records the node number being ticked, which ActiveComponent returns, and clears
	/// activeReferenceTree on each node entry.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// Tick function of tree.
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// tickActive is raised first so that any Reset made during the traversal is deferred
		// rather than run immediately.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// The deferred reset runs only after the context has been cleared and tickActive has been
		// lowered, so Reset's own check lets it proceed.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}

	/// Reset function of tree.
	public override void Reset(IAgent agent, Tree sender, object data) {
		// A reset requested mid-tick is only flagged here. Tick completes it after Tick0 returns.
		if (tickActive) {
			resetRequest = true;
			return;
		}

		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Cascades through the ticked parts of the tree, which resets the selector choice and any
		// active sequence and leaf.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// Library value tick function.
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// Publishes the id, init flag and parameters for the handler through the Active* and
		// TickInit properties. Once the handler returns, it sets them back to -1, empty and 0.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// For each of the six ids, a Failure from the init delegate on an init tick ends the call.
		// Otherwise the tick delegate is used, or the agent's Tick when no tick delegate is set.
		// Action and decorator ids share this switch, so their int values must be distinct.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath: if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFEnableBreath != null) result = ATFEnableBreath(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
			// Ids outside this tree's six entries are logged as an error and fail.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// Library value reset function.
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		// A registered reset delegate handles the id and returns early. Every other id, known or
		// not, falls through to sender.ActiveAgent.Reset.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath: if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// Extern action(s) initialization function.
	public override bool SetInitForward(int id, TickForward init) {
		// Known ids store the init delegate and return true. Unknown ids return false. A null
		// value restores the default path.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: AIFStop = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: AIFWait = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath: AIFEnableBreath = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: AIFWalkRandomDir = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DIFDuration = init; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) tick function setter.
	public override bool SetTickForward(int id, TickForward tick) {
		// Stores per-tick delegates under the same id mapping as SetInitForward.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ATFStop = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ATFWait = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath: ATFEnableBreath = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: ATFWalkRandomDir = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DTFDuration = tick; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) reset function setter.
	public override bool SetResetForward(int id, ResetForward reset) {
		// Stores reset delegates under the same id mapping. ResetAgent reads them.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ARFStop = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ARFWait = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath: ARFEnableBreath = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: ARFWalkRandomDir = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DRFDuration = reset; break;
			default: return false;
		}
		return true;
	}

	/// Reflect entries defaults.
	public override void ReflectForwards(object target) {
		// A null target does nothing. Otherwise each entry's id and handler name are passed to the
		// base overload.
		if (target != null) {
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, "EnableBreathAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, "WalkRandomDirAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
		}
	}

	/// Reset entries to defaults.
	public override void ResetForwards(object target) {
		// Passes all 18 delegate fields by reference, with target, to Resources.ClearDelegate.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}

	/// <summary>
	/// Priority selector over nodes 1, 8 and 12. On an init tick it asks the agent which output
	/// wins and stores the matching node number in idx0. While that branch returns Running, init0
	/// stays false and later ticks go straight to the same branch. Example: the agent answers
	/// PriorityOutput2, so idx0 is 8 and Tick8 runs on every call until it succeeds or fails.
	/// </summary>
	BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		if (init0) {
			// The int array is passed unchanged to the agent's SelectTopPriority, and the returned
			// int is cast to PriorityType.
			switch((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 0, 1, 2 })) {
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx0 = 1; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx0 = 8; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: idx0 = 12; break;
				// Unknown or any unlisted output fails immediately without ticking a branch.
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		// If idx0 holds none of 1, 8 or 12, the result stays Failure.
		BehaveResult result = BehaveResult.Failure;
		switch(idx0) {
			case 1: result = Tick1(sender); break;
			case 8: result = Tick8(sender); break;
			case 12: result = Tick12(sender); break;
		}
		switch(result) {
			// Either final result resets the selector, so the next Tick makes a new choice.
			case BehaveResult.Success: Reset0(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			default: init0 = false; return BehaveResult.Running;
		}
	}

	void Reset0(Tree sender) {
		if (!rst0) { return; }
		// Restoring init0 and clearing idx0 forces a new selection. All three branches are then
		// reset, and each one's rst guard skips branches that never ran.
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset8(sender);
		Reset12(sender);
		rst0 = false;
	}

	/// <summary>
	/// Six-step sequence over nodes 2 to 7 that advances at most one child per call. Example: six
	/// successful ticks move idx1 from 0 to 6, the sixth returns Success after Reset1, and the
	/// first five return Running. A Failure at any step resets the sequence to step 0.
	/// </summary>
	BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult result;
		switch(idx1) {
			case 0: result = Tick2(sender); break;
			case 1: result = Tick3(sender); break;
			case 2: result = Tick4(sender); break;
			case 3: result = Tick5(sender); break;
			case 4: result = Tick6(sender); break;
			case 5: result = Tick7(sender); break;
			// A cursor outside 0 to 5 counts as a completed sequence.
			default: Reset1(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx1++;
				if (idx1 >= 6) { Reset1(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
		}
		// Running leaves idx1 in place so the current child resumes on the next Tick.
		return BehaveResult.Running;
	}

	void Reset1(Tree sender) {
		if (!rst1) { return; }
		// The cursor is cleared before the children, and each child's reset runs only if that
		// child was ticked.
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst1 = false;
	}

	/// <summary>
	/// Stop leaf with no parameters. init2 is true only on the first tick of a run, and it is set
	/// back to true whenever the leaf finishes or is reset.
	/// </summary>
	BehaveResult Tick2(Tree sender) { // Library Action 'StopAction'
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init2 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset2(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset2(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset2(Tree sender) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
		rst2 = false;
	}

	BehaveResult Tick3(Tree sender) { // Library Action 'StartAnimationAction'
		rst3 = true;
		SetActiveComponent(3);
		// StartAnimation leaf with the string parameter "Idle". The same string is passed again to
		// ResetAgent.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init3, sender, "Idle", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init3 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset3(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset3(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset3(Tree sender) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Idle", 0f);
		rst3 = false;
	}

	BehaveResult Tick4(Tree sender) { // Library Action 'WaitAction'
		rst4 = true;
		SetActiveComponent(4);
		// Wait leaf with a float parameter of 6.5, exposed to its handler as ActiveFloatParameter.
		// The leaf returns Running for as long as the handler does.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init4, sender, string.Empty, 6.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init4 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset4(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset4(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset4(Tree sender) {
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 6.5f);
		rst4 = false;
	}

	BehaveResult Tick5(Tree sender) { // Library Action 'EnableBreathAction'
		rst5 = true;
		SetActiveComponent(5);
		// EnableBreath leaf. Its argument is the string "True", not a bool, and it reaches the
		// handler as ActiveStringParameter.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, init5, sender, "True", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath;
		init5 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset5(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset5(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset5(Tree sender) {
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, sender, "True", 0f);
		rst5 = false;
	}

	BehaveResult Tick6(Tree sender) { // Library Action 'WaitAction'
		rst6 = true;
		SetActiveComponent(6);
		// Second Wait leaf in the same sequence, with a float parameter of 1. It has its own init6
		// and rst6, so its state is separate from node 4.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init6, sender, string.Empty, 1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init6 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset6(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset6(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset6(Tree sender) {
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 1f);
		rst6 = false;
	}

	BehaveResult Tick7(Tree sender) { // Library Action 'StartAnimationAction'
		rst7 = true;
		SetActiveComponent(7);
		// StartAnimation leaf with the string parameter "Stand". When this leaf succeeds, the
		// six-step sequence is complete.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init7, sender, "Stand", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init7 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset7(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset7(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset7(Tree sender) {
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Stand", 0f);
		rst7 = false;
	}

	/// <summary>
	/// Three-step sequence over nodes 9, 10 and 11. Each child's Success advances idx8 by one per
	/// call, and the third Success resets the sequence and returns Success.
	/// </summary>
	BehaveResult Tick8(Tree sender) {
		rst8 = true;
		SetActiveComponent(8);

		BehaveResult result;
		switch(idx8) {
			case 0: result = Tick9(sender); break;
			case 1: result = Tick10(sender); break;
			case 2: result = Tick11(sender); break;
			// A cursor outside 0 to 2 counts as finished.
			default: Reset8(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx8++;
				if (idx8 >= 3) { Reset8(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			// Any child Failure resets the sequence and passes Failure to the selector, which then
			// resets and chooses again.
			case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset8(Tree sender) {
		if (!rst8) { return; }
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst8 = false;
	}

	/// <summary>
	/// Stop leaf for this branch, kept separate from node 2 through its own init9 and rst9.
	/// </summary>
	BehaveResult Tick9(Tree sender) { // Library Action 'StopAction'
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init9 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset9(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset9(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset9(Tree sender) {
		if (!rst9) { return; }
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
		rst9 = false;
	}

	/// <summary>
	/// StartAnimation leaf with "Stand", passed unchanged to both TickAgent and ResetAgent.
	/// </summary>
	BehaveResult Tick10(Tree sender) { // Library Action 'StartAnimationAction'
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init10, sender, "Stand", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init10 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset10(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset10(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset10(Tree sender) {
		if (!rst10) { return; }
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Stand", 0f);
		rst10 = false;
	}

	/// <summary>
	/// Wait leaf with a float parameter of 1.5.
	/// </summary>
	BehaveResult Tick11(Tree sender) { // Library Action 'WaitAction'
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init11, sender, string.Empty, 1.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init11 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset11(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset11(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset11(Tree sender) {
		if (!rst11) { return; }
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 1.5f);
		rst11 = false;
	}

	/// <summary>
	/// Three-step sequence over nodes 13, 14 and 15, stepped one child per call like node 8.
	/// </summary>
	BehaveResult Tick12(Tree sender) {
		rst12 = true;
		SetActiveComponent(12);

		BehaveResult result;
		switch(idx12) {
			case 0: result = Tick13(sender); break;
			case 1: result = Tick14(sender); break;
			case 2: result = Tick15(sender); break;
			default: Reset12(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx12++;
				if (idx12 >= 3) { Reset12(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			// A Failure here resets nodes 13 to 16 through Reset12's cascade.
			case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset12(Tree sender) {
		if (!rst12) { return; }
		idx12 = 0;
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		rst12 = false;
	}

	/// <summary>
	/// Stop leaf for the walking branch, with its own init13 and rst13.
	/// </summary>
	BehaveResult Tick13(Tree sender) { // Library Action 'StopAction'
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init13, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init13 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset13(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset13(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset13(Tree sender) {
		if (!rst13) { return; }
		init13 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
		rst13 = false;
	}

	BehaveResult Tick14(Tree sender) { // Library Action 'StartAnimationAction'
		rst14 = true;
		SetActiveComponent(14);
		// StartAnimation leaf with the string parameter "Walk".
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init14, sender, "Walk", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init14 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset14(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset14(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset14(Tree sender) {
		if (!rst14) { return; }
		init14 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Walk", 0f);
		rst14 = false;
	}

	/// <summary>
	/// Wraps node 16 in the Duration decorator with a float parameter of 2. If the decorator
	/// returns Success, the child is ticked and its final result ends this node. If the decorator
	/// returns Failure, this node resets and reports Success without ticking the child. If the
	/// decorator returns Running, the child is ticked but its result is not passed up.
	/// </summary>
	BehaveResult Tick15(Tree sender) { // Library Decorator 'DurationDecorator'
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init15, sender, string.Empty, 2f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
		switch(result) {
			case BehaveResult.Success: switch(Tick16(sender)) {
				case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
				// A Running child keeps the decorator alive, and init15 is set to false so the
				// next decorator tick is not an init tick.
				default: init15 = false; return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset15(sender); return BehaveResult.Success;
			// While Duration is Running, a finished WalkRandomDir is reset alone so it restarts on
			// the next tick. This node stays Running.
			default: switch(Tick16(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset16(sender); break;
			}
			init15 = false; return BehaveResult.Running;
		}
	}

	void Reset15(Tree sender) {
		if (!rst15) { return; }
		// The decorator is reset first, and then its child through Reset16.
		init15 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 2f);
		Reset16(sender);
		rst15 = false;
	}

	BehaveResult Tick16(Tree sender) { // Library Action 'WalkRandomDirAction'
		rst16 = true;
		SetActiveComponent(16);
		// WalkRandomDir leaf with a float parameter of 0.5. The same value is passed to ResetAgent
		// in Reset16.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, init16, sender, string.Empty, 0.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir;
		init16 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset16(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset16(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset16(Tree sender) {
		if (!rst16) { return; }
		init16 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, sender, string.Empty, 0.5f);
		rst16 = false;
	}
}

/*
 * Runs a fixed behaviour tree named "FLYING/BatDeath" that performs seven library actions in
 * strict order: Stop, StopFlying, DieEffect, NotifyDeath, AdjustExperience, Wait and Destroy. Tick
 * is the entry point and walks the root sequence in Tick0. Each leaf node calls TickAgent on the
 * sender tree, which dispatches by action id to delegates bound through SetInitForward,
 * SetTickForward, SetResetForward or ReflectForwards, and falls back to the sender's active agent
 * when none is bound. Reset and the numbered Reset methods undo progress, using per-node rst flags
 * to skip nodes never entered and init flags to mark each action's first tick.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT2 : Tree {

	/// <summary>
	/// TickAgent and ResetAgent set this for one dispatch so forwards can read it through
	/// ActiveFloatParameter. It is zeroed afterwards, except when ResetAgent returns early through
	/// a reset forward.
	/// </summary>
	float activeFloatParameter;
	/// <summary>
	/// Tick and Reset fill activeAgent and activeData for one pass over the tree and set them back
	/// to null afterwards; ActiveAgent exposes the agent, and TickAgent's fallback path reads it on
	/// the sender tree.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	/// <summary>
	/// Taken from Resources.Time at the start of every Tick. Unlike the active fields, it keeps its
	/// value after the tick ends.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was assigned
	/// most recently.
	/// </summary>
	int lastTicked;

	/// <summary>
	/// tickActive is true only while Tick runs, and makes Reset defer itself through resetRequest.
	/// init mirrors the init argument of the last TickAgent call and is exposed as TickInit.
	/// </summary>
	bool tickActive, resetRequest, init;
	/// <summary>
	/// Each action has three optional delegates: an init forward (AIF) tried on the action's first
	/// tick, a tick forward (ATF) used on every tick, and a reset forward (ARF) used when the
	/// action is reset. A null delegate makes TickAgent or ResetAgent fall back to the sender's
	/// active agent.
	/// </summary>
	TickForward AIFStop, ATFStop;
	ResetForward ARFStop;
	TickForward AIFStopFlying, ATFStopFlying;
	ResetForward ARFStopFlying;
	TickForward AIFDieEffect, ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath, ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience, ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFWait, ATFWait;
	ResetForward ARFWait;
	TickForward AIFDestroy, ATFDestroy;
	ResetForward ARFDestroy;

	/// <summary>
	/// Position of the next child the root sequence will tick, from 0 to 6; Reset0 puts it back to
	/// 0.
	/// </summary>
	int idx0;
	/// <summary>
	/// rstN is set when node N is ticked and cleared when it is reset, so each ResetN forwards a
	/// reset at most once per entry. Example: when Stop fails, Tick1 resets it itself; the Reset0
	/// that follows finds rst1 to rst7 all false and only sets idx0 back to 0.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7;

	/// <summary>
	/// Sets the same start values as the field initializers, then runs Core.Init and binds the tree
	/// to agent through base.Init. With reflectAgent true, the agent is also handed to
	/// ReflectForwards as the object to bind action forwards from.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT2(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		init1 = init2 = init3 = init4 = init5 = init6 = init7 = true;

		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor, with reflection of forwards from agent turned on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT2(IAgent agent) : this(agent, true) { }

	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	bool init1 = true, init2 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true;

	/// <summary>
	/// Only runs Core.Init. No agent is bound and no forwards are set, so TickAgent uses the
	/// sender's active agent for every action until forwards are assigned.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT2() {
		Core.Init();
	}

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Assigning an action or a decorator also overwrites lastTicked, so LastTicked reports the
	/// more recent of the two as an int.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FLYING/BatDeath"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 93; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records which node is being ticked (0 for the root sequence, 1 to 7 for the actions) and
	/// clears the reference tree.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// Tick function of tree.
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// The tick is marked active before the walk, so a Reset called from inside a forward is
		// only queued and does not run in the middle of the walk.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// Each call advances the sequence by at most one child, because a child that succeeds
		// makes Tick0 return Running. The whole tree therefore needs at least seven Tick calls
		// before it reports Success.
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A reset requested during the walk runs here, after tickActive has been cleared, so it is
		// not deferred a second time. The result of this tick is still returned unchanged.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}

	/// Reset function of tree.
	public override void Reset(IAgent agent, Tree sender, object data) {
		// A Reset arriving from inside Tick becomes a request, which Tick carries out once it
		// finishes.
		if (tickActive) {
			resetRequest = true;
			return;
		}

		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 only does work if the root has been ticked since its last reset.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// After the nodes are reset, the last ticked action, last ticked decorator and context go
		// back to Unknown.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// Library value tick function.
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// Publishes id, init and both parameters so forwards can read them through ActiveID,
		// TickInit, ActiveStringParameter and ActiveFloatParameter during the call.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// On a first tick (init true) the init forward runs first, and a Failure from it ends the
		// call with Failure. A Running or Success from it lets the tick forward run in the same
		// call. Without a tick forward, sender.ActiveAgent.Tick decides the result. Example: init
		// is true, AIFWait returns Success and ATFWait is null, so the result is whatever the
		// agent's Tick returns.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying: if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStopFlying != null) result = ATFStopFlying(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFDieEffect != null) result = ATFDieEffect(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFNotifyDeath != null) result = ATFNotifyDeath(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFAdjustExperience != null) result = ATFAdjustExperience(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFDestroy != null) result = ATFDestroy(sender); else result = sender.ActiveAgent.Tick(sender); break;
			// An id that is not one of the seven actions is logged and fails the node.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// activeID and the parameters are cleared, but init keeps its last value, so TickInit
		// still reports it after the call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// Library value reset function.
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		// When a reset forward is set for the id, it replaces the agent's Reset entirely, and the
		// method returns after clearing only activeID.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying: if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
		}

		// Reached when no reset forward is set, or when the id is not one of this tree's actions.
		// Unlike TickAgent, no error is logged for an unknown id.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// Extern action(s) initialization function.
	public override bool SetInitForward(int id, TickForward init) {
		// Stores init, including null, for the given action. Ids outside the seven actions return
		// false and change nothing.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: AIFStop = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying: AIFStopFlying = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: AIFDieEffect = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: AIFNotifyDeath = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: AIFAdjustExperience = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: AIFWait = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: AIFDestroy = init; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) tick function setter.
	public override bool SetTickForward(int id, TickForward tick) {
		// Same pattern as SetInitForward, for the tick forwards that TickAgent prefers over the
		// agent.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ATFStop = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying: ATFStopFlying = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: ATFDieEffect = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: ATFNotifyDeath = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: ATFAdjustExperience = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ATFWait = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: ATFDestroy = tick; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) reset function setter.
	public override bool SetResetForward(int id, ResetForward reset) {
		// Same pattern, for the reset forwards that ResetAgent prefers over the agent.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ARFStop = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying: ARFStopFlying = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: ARFDieEffect = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: ARFNotifyDeath = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: ARFAdjustExperience = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ARFWait = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: ARFDestroy = reset; break;
			default: return false;
		}
		return true;
	}

	/// Reflect entries defaults.
	public override void ReflectForwards(object target) {
		// A null target is ignored. Otherwise each of the seven actions is passed to the
		// three-argument ReflectForwards under its action name followed by "Action".
		if (target != null) {
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, "StopFlyingAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect, "DieEffectAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath, "NotifyDeathAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience, "AdjustExperienceAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy, "DestroyAction");
		}
	}

	/// Reset entries to defaults.
	public override void ResetForwards(object target) {
		// Passes all 21 forward fields by reference to Resources.ClearDelegate together with
		// target: one init, one tick and one reset delegate per action.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
	}

	BehaveResult Tick0(Tree sender) {
		// Flags the root as entered so that Reset0 will do its work.
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		// idx0 selects the children in the order Stop, StopFlying, DieEffect, NotifyDeath,
		// AdjustExperience, Wait, Destroy. Any other value resets the sequence and reports
		// Success.
		switch(idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			case 2: result = Tick3(sender); break;
			case 3: result = Tick4(sender); break;
			case 4: result = Tick5(sender); break;
			case 5: result = Tick6(sender); break;
			case 6: result = Tick7(sender); break;
			default: Reset0(sender); return BehaveResult.Success;
		}

		// Success moves on to the next child but returns Running. Example: at idx0 6 Destroy
		// succeeds, idx0 becomes 7, which reaches the count of 7, so the sequence resets and
		// reports Success. A Failure from any child resets and fails the sequence. Running keeps
		// idx0, so the same child is ticked next time.
		switch(result) {
			case BehaveResult.Success: {
				idx0++;
				if (idx0 >= 7) { Reset0(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset0(Tree sender) {
		// Skipped unless the root was ticked since the last reset.
		if (!rst0) { return; }
		idx0 = 0;
		// Each child reset is guarded by its own rst flag, so only children entered since their
		// last reset reach ResetAgent.
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for Stop. It ticks through sender.TickAgent, records Stop as the last ticked action,
	/// and keeps init1 false only while the action reports Running, so the init forward runs once
	/// per attempt. Success or Failure resets the leaf at once, which sets init1 back to true.
	/// </summary>
	BehaveResult Tick1(Tree sender) { // Library Action 'StopAction'
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init1 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset1(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	/// <summary>
	/// Resets Stop through sender.ResetAgent only if Tick1 ran since the last reset, and readies
	/// init1 for a fresh first tick.
	/// </summary>
	void Reset1(Tree sender) {
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
		rst1 = false;
	}

	/// <summary>
	/// Same leaf pattern for StopFlying, the second step of the sequence.
	/// </summary>
	BehaveResult Tick2(Tree sender) { // Library Action 'StopFlyingAction'
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, sender, string.Empty, 0f);
		rst2 = false;
	}

	/// <summary>
	/// Same leaf pattern for DieEffect, the third step.
	/// </summary>
	BehaveResult Tick3(Tree sender) { // Library Action 'DieEffectAction'
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect, sender, string.Empty, 0f);
		rst3 = false;
	}

	/// <summary>
	/// Same leaf pattern for NotifyDeath, the fourth step.
	/// </summary>
	BehaveResult Tick4(Tree sender) { // Library Action 'NotifyDeathAction'
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath, sender, string.Empty, 0f);
		rst4 = false;
	}

	/// <summary>
	/// Same leaf pattern for AdjustExperience, the fifth step.
	/// </summary>
	BehaveResult Tick5(Tree sender) { // Library Action 'AdjustExperienceAction'
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience, sender, string.Empty, 0f);
		rst5 = false;
	}

	/// <summary>
	/// Same leaf pattern for Wait, except that 5 is passed as the float parameter, which a forward
	/// reads through ActiveFloatParameter.
	/// </summary>
	BehaveResult Tick6(Tree sender) { // Library Action 'WaitAction'
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init6, sender, string.Empty, 5f);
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
		// The reset passes the same 5 as the tick, so a reset forward sees the same
		// ActiveFloatParameter.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 5f);
		rst6 = false;
	}

	/// <summary>
	/// Same leaf pattern for Destroy. Its Success completes the seventh step, and Tick0 then resets
	/// the whole sequence.
	/// </summary>
	BehaveResult Tick7(Tree sender) { // Library Action 'DestroyAction'
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Destroy, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Destroy, sender, string.Empty, 0f);
		rst7 = false;
	}
}

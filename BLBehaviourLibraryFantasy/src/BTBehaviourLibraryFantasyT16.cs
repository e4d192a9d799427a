/*
 * Plays a fixed nine-step sequence for the tree named FANTASY/VisitorsDeath: Stop, one of two
 * death animations picked by a priority query, Wait with 0.5, Stop again, Die Effect, Notify
 * Death, Adjust Experience, Wait with 4, then Destroy. Tick enters Tick0, which keeps its position
 * in idx0 between calls. Each leaf step goes through sender.TickAgent, and this class's TickAgent
 * routes it by action id to a forward delegate or, if none is set, to the active agent. Reset goes
 * through Reset0 and the per-node reset methods. The rst flags limit those resets to nodes ticked
 * since the last reset. Forward delegates are filled by the Set*Forward methods or ReflectForwards
 * and cleared by ResetForwards.
 */
using System;
using Behave.Runtime;
#pragma warning disable 169
public class BTBehaviourLibraryFantasyT16 : Behave.Runtime.Tree {
	/// <summary>
	/// Each of the seven actions has three delegate slots. AIF runs on an action's first tick and
	/// can stop it with Failure. ATF replaces the agent's tick, and ARF replaces the agent's reset.
	/// idx0 and idx2 hold the current child of the sequence and of the animation choice. Each rstN
	/// is set when node N is ticked and cleared when it is reset. This constructor binds the agent
	/// through base.Init and, when reflectAgent is true, looks up forwards on it.
	/// </summary>
	private float activeFloatParameter;	private Behave.Runtime.IAgent activeAgent;	private object activeData;	private Behave.Runtime.Tree activeReferenceTree;	private float lastTickTime;	private int lastTicked;	private bool tickActive;	private bool resetRequest;	private bool init;	private Behave.Runtime.TickForward AIFStop;	private Behave.Runtime.TickForward ATFStop;	private Behave.Runtime.ResetForward ARFStop;	private Behave.Runtime.TickForward AIFWait;	private Behave.Runtime.TickForward ATFWait;	private Behave.Runtime.ResetForward ARFWait;	private Behave.Runtime.TickForward AIFDieEffect;	private Behave.Runtime.TickForward ATFDieEffect;	private Behave.Runtime.ResetForward ARFDieEffect;	private Behave.Runtime.TickForward AIFNotifyDeath;	private Behave.Runtime.TickForward ATFNotifyDeath;	private Behave.Runtime.ResetForward ARFNotifyDeath;	private Behave.Runtime.TickForward AIFDestroy;	private Behave.Runtime.TickForward ATFDestroy;	private Behave.Runtime.ResetForward ARFDestroy;	private Behave.Runtime.TickForward AIFAdjustExperience;	private Behave.Runtime.TickForward ATFAdjustExperience;	private Behave.Runtime.ResetForward ARFAdjustExperience;	private Behave.Runtime.TickForward AIFStartAnimationOnce;	private Behave.Runtime.TickForward ATFStartAnimationOnce;	private Behave.Runtime.ResetForward ARFStartAnimationOnce;	private int idx0; private bool rst0; private bool rst1; private int idx2; private bool rst2; private bool rst3; private bool rst4; private bool rst5; private bool rst6; private bool rst7; private bool rst8; private bool rst9; private bool rst10; private bool rst11; internal BTBehaviourLibraryFantasyT16 (Behave.Runtime.IAgent agent, bool reflectAgent) { activeComponent = -1; activeID = -1; activeStringParameter = string.Empty; activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown; lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown; lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown; init1 = true; init2 = true; init3 = true; init4 = true; init5 = true; init6 = true; init7 = true; init8 = true; init9 = true; init10 = true; init11 = true; Behave.Runtime.Core.Init(); base.Init(agent); if (reflectAgent) { ReflectForwards(agent); } }
	/// <summary>
	/// Same as the two-argument form with reflectAgent true, so the agent is always searched for
	/// forwards.
	/// </summary>
	internal BTBehaviourLibraryFantasyT16 (Behave.Runtime.IAgent agent) : this(agent, true) {}
	/// <summary>
	/// While initN is true, the next tick of leaf N passes init true to TickAgent, letting its init
	/// forward run. The parameterless constructor only calls Core.Init, so no agent is bound and no
	/// forwards are reflected.
	/// </summary>
	private int activeComponent = -1;	private int activeID = -1;	private string activeStringParameter = string.Empty;	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;	private bool init1 = true;	private bool init2 = true;	private bool init3 = true;	private bool init4 = true;	private bool init5 = true;	private bool init6 = true;	private bool init7 = true;	private bool init8 = true;	private bool init9 = true;	private bool init10 = true;	private bool init11 = true;	internal BTBehaviourLibraryFantasyT16 () { Behave.Runtime.Core.Init(); }
	public override Type LibraryActions { get {return typeof(BLBehaviourLibraryFantasy.ActionType);} }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get {return (int)activeContext;} set {activeContext = (BLBehaviourLibraryFantasy.ContextType)value;} }
	/// <summary>
	/// Evaluates to 1.
	/// </summary>
	public override float Frequency { get {return 1+0;} }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Also writes lastTicked, so LastTicked reports whichever action or decorator was set last.
	/// Every leaf node sets this after ticking.
	/// </summary>
	public override int LastTickedAction { get {return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value; lastTicked = (int)lastTickedAction; } }
	/// <summary>
	/// Shares lastTicked with LastTickedAction, so the later of the two setters wins.
	/// </summary>
	public override int LastTickedDecorator { get {return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return @"FANTASY/VisitorsDeath"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 83; } } 
        public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }
	/// <summary>
	/// Each node marks itself active on entry, so after a tick activeComponent names the deepest
	/// node reached. activeReferenceTree is cleared at the same time.
	/// </summary>
	private void SetActiveComponent(int id) { activeComponent = id; activeReferenceTree = null; }
	/// <summary>
	/// The agent and data are held only while Tick0 runs. A Reset that arrives during that time
	/// (tickActive true) is only recorded in resetRequest. It is carried out here after the tick
	/// unwinds, so the sequence is not cleared while its own methods are still on the stack. The
	/// caller still gets the result Tick0 produced.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) { tickActive = true; activeAgent = agent; activeData = data; lastTickTime = Behave.Runtime.Resources.Time; Behave.Runtime.BehaveResult r = Tick0(sender); activeData = null; activeAgent = null; tickActive = false; if (resetRequest) { Reset(agent, sender, data); } return r; }
	/// <summary>
	/// Besides clearing the sequence, this puts the last ticked action, decorator and context back
	/// to Unknown.
	/// </summary>
	public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) { if (tickActive) { resetRequest = true; return; } resetRequest = false; activeAgent = agent; activeData = data; Reset0(sender); activeData = null; activeAgent = null; lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown; lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown; activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown; }
	/// <summary>
	/// Each known id follows the same pattern. If init is true and an init forward is set, Failure
	/// from that forward ends the action with Failure without ticking it. Otherwise the tick
	/// forward, if set, gives the result; if not, sender.ActiveAgent.Tick does.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent (int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult r = BehaveResult.Success;
		activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch (id) {
			//-- Stop Action
			case 13: {
				// An init forward that returns Success or Running lets the action go on to its
				// tick within this same call.
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFStop != null) { r = ATFStop(sender); }
				else { r = sender.ActiveAgent.Tick(sender); }

				break;
			}
			//-- Wait Action
			case 15: {
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFWait != null) { r = ATFWait(sender); }
				else { r = sender.ActiveAgent.Tick(sender); }

				break;
			}
			//-- Die Effect Action
			case 5: {
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFDieEffect != null) { r = ATFDieEffect(sender); }
				else { r = sender.ActiveAgent.Tick(sender); }

				break;
			}
			//-- Notify Death Action
			case 8: {
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFNotifyDeath != null) { r = ATFNotifyDeath(sender); }
				else { r = sender.ActiveAgent.Tick(sender); }

				break;
			}
			//-- Destroy Action
			case 4: {
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFDestroy != null) { r = ATFDestroy(sender); }
				else { r = sender.ActiveAgent.Tick(sender); }

				break;
			}
			//-- Adjust Experience Action
			case 1: {
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFAdjustExperience != null) { r = ATFAdjustExperience(sender); }
				else { r = sender.ActiveAgent.Tick(sender); }

				break;
			}
			//-- Start Animation Once
			case 12: {
				if (init && AIFStartAnimationOnce != null && AIFStartAnimationOnce(sender) == BehaveResult.Failure) { r = BehaveResult.Failure; break; }
				if (ATFStartAnimationOnce != null) { r = ATFStartAnimationOnce(sender); }
				else { r = sender.ActiveAgent.Tick(sender); }

				break;
			}
			// An unknown id is logged and fails. The sequence then resets itself through Reset0.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); r = BehaveResult.Failure; break;
		}
		// activeID and both parameters are valid only during the call, so any reads of them must
		// happen inside a forward or the agent's Tick.
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
		return r;
	}
	/// <summary>
	/// When an action has a reset forward, that forward replaces the agent's reset entirely and the
	/// method returns early with activeID cleared. Ids without a forward, and unknown ids, fall
	/// through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent (int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch (id) {
			//-- Stop Action
			case 13: {
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			}
			//-- Wait Action
			case 15: {
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			}
			//-- Die Effect Action
			case 5: {
				if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
				break;
			}
			//-- Notify Death Action
			case 8: {
				if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;
			}
			//-- Destroy Action
			case 4: {
				if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
				break;
			}
			//-- Adjust Experience Action
			case 1: {
				if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
				break;
			}
			//-- Start Animation Once
			case 12: {
				if (ARFStartAnimationOnce != null) { ARFStartAnimationOnce(sender); activeID = -1; return; }
				break;
			}
		}
		// Reached for any id whose reset forward is null or that matches no case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
	}
	/// <summary>
	/// Returns false for ids outside the seven actions and leaves every slot unchanged. Storing
	/// null empties a slot, so that action skips its init check in TickAgent.
	/// </summary>
	public override bool SetInitForward (int id, Behave.Runtime.TickForward init) {
		switch (id) {
			case 13: AIFStop = init; break;
			case 15: AIFWait = init; break;
			case 5: AIFDieEffect = init; break;
			case 8: AIFNotifyDeath = init; break;
			case 4: AIFDestroy = init; break;
			case 1: AIFAdjustExperience = init; break;
			case 12: AIFStartAnimationOnce = init; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping as SetInitForward. A null tick forward sends that action back to
	/// sender.ActiveAgent.Tick.
	/// </summary>
	public override bool SetTickForward (int id, Behave.Runtime.TickForward tick) {
		switch (id) {
			case 13: ATFStop = tick; break;
			case 15: ATFWait = tick; break;
			case 5: ATFDieEffect = tick; break;
			case 8: ATFNotifyDeath = tick; break;
			case 4: ATFDestroy = tick; break;
			case 1: ATFAdjustExperience = tick; break;
			case 12: ATFStartAnimationOnce = tick; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping again. A null reset forward sends that action's resets to
	/// sender.ActiveAgent.Reset.
	/// </summary>
	public override bool SetResetForward (int id, Behave.Runtime.ResetForward reset) {
		switch (id) {
			case 13: ARFStop = reset; break;
			case 15: ARFWait = reset; break;
			case 5: ARFDieEffect = reset; break;
			case 8: ARFNotifyDeath = reset; break;
			case 4: ARFDestroy = reset; break;
			case 1: ARFAdjustExperience = reset; break;
			case 12: ARFStartAnimationOnce = reset; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Pairs each action id with a name and passes both to the base Tree overload along with
	/// target. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards (object target) {
		if (target != null) {
		ReflectForwards (target, 13, "StopAction");
		ReflectForwards (target, 15, "WaitAction");
		ReflectForwards (target, 5, "DieEffectAction");
		ReflectForwards (target, 8, "NotifyDeathAction");
		ReflectForwards (target, 4, "DestroyAction");
		ReflectForwards (target, 1, "AdjustExperienceAction");
		ReflectForwards (target, 12, "StartAnimationOnceAction");
		}
	}
	/// <summary>
	/// Passes all 21 slots, three per action, by ref to Resources.ClearDelegate together with
	/// target.
	/// </summary>
	public override void ResetForwards (object target) {
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
		Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Resources.ClearDelegate(ref AIFStartAnimationOnce, target);
		Resources.ClearDelegate(ref ATFStartAnimationOnce, target);
		Resources.ClearDelegate(ref ARFStartAnimationOnce, target);
	}
	/// <summary>
	/// Runs the sequence one child at a time, keeping the current child in idx0 between ticks. A
	/// child's Success moves to the next child. Failure resets the whole sequence and fails.
	/// Running is passed up unchanged, so the same child is ticked again next time.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true; SetActiveComponent(0); Behave.Runtime.BehaveResult ___result;
		// idx0 maps to children as follows: 0 Stop, 1 animation choice, 2 Wait 0.5, 3 Stop, 4 Die
		// Effect, 5 Notify Death, 6 Adjust Experience, 7 Wait 4, 8 Destroy.
		switch (idx0) {
			case 0: ___result = Tick1(sender); break;
			case 1: ___result = Tick2(sender); break;
			case 2: ___result = Tick5(sender); break;
			case 3: ___result = Tick6(sender); break;
			case 4: ___result = Tick7(sender); break;
			case 5: ___result = Tick8(sender); break;
			case 6: ___result = Tick9(sender); break;
			case 7: ___result = Tick10(sender); break;
			case 8: ___result = Tick11(sender); break;
			// An idx0 outside 0 to 8 is treated as a finished sequence: it is reset and reports
			// Success.
			default: Reset0(sender); return BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult result0 = ___result;
		switch (result0) {
			case BehaveResult.Success: {
				idx0+=1;
				// When Destroy succeeds, idx0 becomes 9. The sequence then resets to the start and
				// reports Success.
				if (idx0 >= 9) { Reset0(sender); return BehaveResult.Success; }
				// After the Wait at index 2 or the Stop at index 3 succeeds, the next child runs
				// in the same tick instead of waiting. For example, the Wait succeeds, so idx0
				// becomes 3 and the Stop runs at once. If that Stop succeeds, idx0 becomes 4 and
				// Die Effect also runs in this tick. After Die Effect succeeds, idx0 is 5 and the
				// method returns Running.
				if (idx0-1 == 2) { return Tick0(sender); }
				if  (idx0-1 == 3) { return Tick0(sender); }
				return BehaveResult.Running;
			}
			// Any child's Failure sends idx0 back to 0, so a later tick restarts from the first
			// Stop.
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}
		// Reached when the child returns Running.
		return BehaveResult.Running;
	}
	/// <summary>
	/// Does nothing unless Tick0 ran since the last reset. The child resets are themselves guarded
	/// by their rst flags, so only leaves that were ticked call ResetAgent.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if (!rst0) {return;} idx0=0;
		Reset1(sender);
		Reset2(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst0 = false;
	}
	/// <summary>
	/// Leaf for action 13 (Stop) with no parameters. TickAgent is called on sender, so the action
	/// is routed through the tree passed down from Tick. init1 becomes false while the action is
	/// Running, so its init forward runs only on the first tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		{ rst1 = true; SetActiveComponent(1); { Behave.Runtime.BehaveResult result0 = sender.TickAgent(13, init1, sender, "", 0); sender.LastTickedAction = 13; init1 = (result0 != BehaveResult.Running);
			// Success or Failure resets this leaf, which calls ResetAgent and makes the next run
			// start with init true again.
			switch (result0) {
				case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			}
		}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Calls ResetAgent with the same id and parameters the tick used, so a reset forward sees
	/// matching values.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) {
		if (!rst1) {return;}
		init1 = true; sender.ResetAgent(13, sender, "", 0);
		rst1 = false;
	}
	/// <summary>
	/// Chooses between the two death animations once, on the first tick after a reset. While the
	/// chosen child keeps returning Running, later ticks reuse idx2 without asking again.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true; SetActiveComponent(2);
		if (init2) {
			// The priority array is passed as it stands. PriorityOutput1 picks the die-back
			// animation and PriorityOutput2 the die-front one.
			switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 1})) {
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1: idx2 = 3; break;
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2: idx2 = 4; break;
				// Any other outcome fails without ticking either animation, and the sequence then
				// resets.
				case BLBehaviourLibraryFantasy.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		// Stays Failure if idx2 matches neither child.
		Behave.Runtime.BehaveResult ___result = BehaveResult.Failure;
		switch (idx2) {
			case 3: ___result = Tick3(sender); break;
			case 4: ___result = Tick4(sender); break;
		}
		Behave.Runtime.BehaveResult result2 = ___result;
		switch (result2) {
			case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
			// Keeping init2 false holds the current choice until this node is reset.
			case BehaveResult.Running: init2 = false; return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Resets the choice and whichever animation leaves were ticked. Both are called, but each
	/// returns at once unless its rst flag is set.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) {
		if (!rst2) {return;}
		init2 = true; idx2=0;
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}
	/// <summary>
	/// Action 12 with string parameter "die-back". Chosen when the priority query returns
	/// PriorityOutput1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		{ rst3 = true; SetActiveComponent(3); { Behave.Runtime.BehaveResult result0 = sender.TickAgent(12, init3, sender, "die-back", 0); sender.LastTickedAction = 12; init3 = (result0 != BehaveResult.Running);
			switch (result0) {
				case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
			}
		}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets with "die-back" so the reset matches the tick.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender) {
		if (!rst3) {return;}
		init3 = true; sender.ResetAgent(12, sender, "die-back", 0);
		rst3 = false;
	}
	/// <summary>
	/// Action 12 with "die-front". Same action id as Tick3 but a separate node with its own init4
	/// and rst4.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		{ rst4 = true; SetActiveComponent(4); { Behave.Runtime.BehaveResult result0 = sender.TickAgent(12, init4, sender, "die-front", 0); sender.LastTickedAction = 12; init4 = (result0 != BehaveResult.Running);
			switch (result0) {
				case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
			}
		}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets with "die-front" so the reset matches the tick.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender) {
		if (!rst4) {return;}
		init4 = true; sender.ResetAgent(12, sender, "die-front", 0);
		rst4 = false;
	}
	/// <summary>
	/// Wait action 15 with float parameter 0.5. Its Success makes Tick0 run the following Stop in
	/// the same tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		{ rst5 = true; SetActiveComponent(5); { Behave.Runtime.BehaveResult result0 = sender.TickAgent(15, init5, sender, "", 0.5f); sender.LastTickedAction = 15; init5 = (result0 != BehaveResult.Running);
			switch (result0) {
				case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
			}
		}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Passes the same 0.5 to ResetAgent.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender) {
		if (!rst5) {return;}
		init5 = true; sender.ResetAgent(15, sender, "", 0.5f);
		rst5 = false;
	}
	/// <summary>
	/// Second Stop (action 13). It is a separate node from Tick1, so it has its own init6 and rst6
	/// and runs its init forward again. Its Success makes Tick0 go straight on to Die Effect.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
		{ rst6 = true; SetActiveComponent(6); { Behave.Runtime.BehaveResult result0 = sender.TickAgent(13, init6, sender, "", 0); sender.LastTickedAction = 13; init6 = (result0 != BehaveResult.Running);
			switch (result0) {
				case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
			}
		}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets only this second Stop; the first Stop's state lives in init1 and rst1.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender) {
		if (!rst6) {return;}
		init6 = true; sender.ResetAgent(13, sender, "", 0);
		rst6 = false;
	}
	/// <summary>
	/// Die Effect, action 5, no parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
		{ rst7 = true; SetActiveComponent(7); { Behave.Runtime.BehaveResult result0 = sender.TickAgent(5, init7, sender, "", 0); sender.LastTickedAction = 5; init7 = (result0 != BehaveResult.Running);
			switch (result0) {
				case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
			}
		}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Guarded by rst7, so the Die Effect leaf is reset only if it ran since the last reset.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender) {
		if (!rst7) {return;}
		init7 = true; sender.ResetAgent(5, sender, "", 0);
		rst7 = false;
	}
	/// <summary>
	/// Notify Death, action 8, no parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
		{ rst8 = true; SetActiveComponent(8); { Behave.Runtime.BehaveResult result0 = sender.TickAgent(8, init8, sender, "", 0); sender.LastTickedAction = 8; init8 = (result0 != BehaveResult.Running);
			switch (result0) {
				case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
			}
		}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Guarded by rst8, so ResetAgent for Notify Death is called only if the leaf ran since the
	/// last reset.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender) {
		if (!rst8) {return;}
		init8 = true; sender.ResetAgent(8, sender, "", 0);
		rst8 = false;
	}
	/// <summary>
	/// Adjust Experience, action 1, no parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
		{ rst9 = true; SetActiveComponent(9); { Behave.Runtime.BehaveResult result0 = sender.TickAgent(1, init9, sender, "", 0); sender.LastTickedAction = 1; init9 = (result0 != BehaveResult.Running);
			switch (result0) {
				case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
			}
		}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Guarded by rst9, so ResetAgent for Adjust Experience is called only if the leaf ran since
	/// the last reset.
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender) {
		if (!rst9) {return;}
		init9 = true; sender.ResetAgent(1, sender, "", 0);
		rst9 = false;
	}
	/// <summary>
	/// Second Wait (action 15), this time with float parameter 4. It has its own init10, so it
	/// starts fresh rather than continuing the earlier Wait's state.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
		{ rst10 = true; SetActiveComponent(10); { Behave.Runtime.BehaveResult result0 = sender.TickAgent(15, init10, sender, "", 4); sender.LastTickedAction = 15; init10 = (result0 != BehaveResult.Running);
			switch (result0) {
				case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
			}
		}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Passes 4 to ResetAgent, matching the tick.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender) {
		if (!rst10) {return;}
		init10 = true; sender.ResetAgent(15, sender, "", 4);
		rst10 = false;
	}
	/// <summary>
	/// Destroy, action 4, the last child. Its Success completes the sequence in Tick0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
		{ rst11 = true; SetActiveComponent(11); { Behave.Runtime.BehaveResult result0 = sender.TickAgent(4, init11, sender, "", 0); sender.LastTickedAction = 4; init11 = (result0 != BehaveResult.Running);
			switch (result0) {
				case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
			}
		}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Guarded by rst11, so the Destroy leaf is reset only if it ran since the last reset.
	/// </summary>
	private void Reset11(Behave.Runtime.Tree sender) {
		if (!rst11) {return;}
		init11 = true; sender.ResetAgent(4, sender, "", 0);
		rst11 = false;
	}

}

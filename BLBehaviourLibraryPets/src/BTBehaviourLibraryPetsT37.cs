/*
 * A behaviour tree that runs four actions in a fixed sequence on an agent: Stop, StartAnimation
 * with the string "Whip tail", Attack, then Wait with the float 1.5. Tick records the agent and
 * data and runs Tick0, which walks idx0 through the leaf methods Tick1 to Tick4. Each leaf calls
 * sender.TickAgent with an action id. TickAgent dispatches to a delegate registered through the
 * Set*Forward methods or ReflectForwards, and falls back to sender.ActiveAgent when none is set. A
 * Success moves on to the next child in the same tick, a Failure resets the whole sequence, and
 * Running keeps idx0 so the next Tick resumes that child; a Reset requested mid-tick is deferred
 * until the tick ends.
 */
using System;
using Behave.Runtime;
using UnityEngine;

public class BTBehaviourLibraryPetsT37 : Behave.Runtime.Tree {
	/// <summary>
	/// Holds -1 until the first tick, then the index 0 to 4 of the node last entered through
	/// SetActiveComponent; it is not cleared back to -1 after a tick.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter = 0f;
	public override int DataSize {
		get { return 56; }
	}
	public override bool TickActive {
		get { return tickActive; }
	}
	private Behave.Runtime.IAgent activeAgent = null;
	public override Behave.Runtime.IAgent ActiveAgent {
		get { return activeAgent; }
	}
	private object activeData = null;
	public override object ActiveData {
		get { return activeData; }
	}
	public override int ActiveComponent {
		get { return activeComponent; }
	}
	public override int ActiveID {
		get { return activeID; }
	}
	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}
	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
	}
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// Stored as the library's ContextType and exposed as an int, so any int assigned here is cast
	/// without a range check.
	/// </summary>
	public override int ActiveContext {
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}
	private Behave.Runtime.Tree activeReferenceTree = null;
	public override Behave.Runtime.Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}
	public override float Frequency {
		get { return (float)3f; }
	}
	private float lastTickTime = 0f;
	public override float LastTickTime {
		get { return lastTickTime; }
	}
	private int lastTicked = -1;
	public override int LastTicked {
		get { return lastTicked; }
	}
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	/// <summary>
	/// The setter also writes lastTicked, so LastTicked reports whichever of action or decorator
	/// was assigned most recently.
	/// </summary>
	public override int LastTickedAction {
		get { return (int)lastTickedAction; }
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Like LastTickedAction, this writes the shared lastTicked field as well.
	/// </summary>
	public override int LastTickedDecorator {
		get { return (int)lastTickedDecorator; }
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	/// <summary>
	/// tickActive is true only while Tick is running; Reset checks it and, when set, records
	/// resetRequest instead of resetting nodes mid-evaluation.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool init = false;
	public override bool TickInit {
		get { return init; }
	}
	public override string Name {
		get {
			return "ELDRIAR/Attack3";
		}
	}
	public override string ToString() {
		return Name;
	}
	public override bool DebugAvailable {
		get {
			return false;
		}
	}
	public override byte[] AssetData {
		get {
			return null;
		}
	}
	public override bool Plugged {
		get {
			return true;
		}
		// Assignments are ignored, so Plugged stays true.
		set {}
	}
	/// <summary>
	/// Runs the runtime's Core.Init before Init(agent), then optionally binds the agent's forward
	/// delegates by reflection.
	/// </summary>
	internal BTBehaviourLibraryPetsT37(Behave.Runtime.IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		this.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Defaults to reflecting the agent's forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT37(Behave.Runtime.IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Calls only Core.Init; it skips Init and reflection, so no agent or delegates are bound here.
	/// </summary>
	internal BTBehaviourLibraryPetsT37() {
		Behave.Runtime.Core.Init();
		
	}
	
	/// <summary>
	/// Clears activeReferenceTree on every node change, because none of the nodes in this tree is a
	/// reference tree.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}
	/// <summary>
	/// The agent and data are only exposed through ActiveAgent and ActiveData while Tick0 runs, and
	/// they are nulled again afterwards.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		tickActive = false;
		// Applies a Reset that was requested while tickActive was true, after the flags are
		// cleared so the deferred call is not deferred again.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}
	
	
	/// <summary>
	/// When called during a tick, this only sets resetRequest, and Tick performs the reset once
	/// evaluation finishes.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		
		this.activeData = null;
		this.activeAgent = null;
		// Restores the last-ticked and context enums to Unknown; the int lastTicked keeps its
		// previous value.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches one action by id. On the first tick of a node (init true), the init delegate runs
	/// first, and a Failure from it ends the call. Otherwise the tick delegate, if set, supplies
	/// the result, or else sender.ActiveAgent.Tick does. The id and parameters are readable through
	/// the Active* properties during the call.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id) {
			case 25:
				if (init) {
					if (AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStop != null) {
					result = ATFStop(sender);
					break;
				}
				// Falls back to the agent itself; for this tree, sender.ActiveAgent is non-null
				// only while Tick is in progress.
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 23:
				if (init) {
					if (AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 29:
				if (init) {
					if (AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFWait != null) {
					result = ATFWait(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 1:
				if (init) {
					if (AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFAttack != null) {
					result = ATFAttack(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// Ids other than the four actions are logged and reported as Failure.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Clears the per-call state so the Active* properties read -1, empty and 0 between calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// When a reset delegate exists for the id, it replaces the agent's Reset, and the method
	/// returns with only activeID cleared.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id) {
			case 25:
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 23:
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 29:
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 1:
				if (ARFAttack != null) {
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
		}
		// Reached for ids with no reset delegate, including unknown ids, which are not logged here
		// as they are in TickAgent.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Each action has three delegate slots: AIF for init, ATF for tick, and ARF for reset. A null
	/// slot makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop = null;
	private Behave.Runtime.TickForward ATFStop = null;
	private Behave.Runtime.ResetForward ARFStop = null;
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	private Behave.Runtime.TickForward AIFWait = null;
	private Behave.Runtime.TickForward ATFWait = null;
	private Behave.Runtime.ResetForward ARFWait = null;
	private Behave.Runtime.TickForward AIFAttack = null;
	private Behave.Runtime.TickForward ATFAttack = null;
	private Behave.Runtime.ResetForward ARFAttack = null;
	/// <summary>
	/// Ids 25, 23, 29 and 1 select the Stop, StartAnimation, Wait and Attack slots; any other id
	/// returns false and changes nothing. Passing null clears a slot.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch (id) {
			case 25:
				AIFStop = init;
				break;
			case 23:
				AIFStartAnimation = init;
				break;
			case 29:
				AIFWait = init;
				break;
			case 1:
				AIFAttack = init;
				break;
			default:
				return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch (id) {
			case 25:
				ATFStop = tick;
				break;
			case 23:
				ATFStartAnimation = tick;
				break;
			case 29:
				ATFWait = tick;
				break;
			case 1:
				ATFAttack = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch (id) {
			case 25:
				ARFStop = reset;
				break;
			case 23:
				ARFStartAnimation = reset;
				break;
			case 29:
				ARFWait = reset;
				break;
			case 1:
				ARFAttack = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// A null target leaves all delegates untouched; otherwise each action id is passed with its
	/// name to the base ReflectForwards.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 29, "WaitAction");
			base.ReflectForwards(target, 1, "AttackAction");
		}
	}
	/// <summary>
	/// Calls ClearDelegate on each of the twelve slots, passing the given target.
	/// </summary>
	public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
	}
	/// <summary>
	/// idx0 is the sequence's current child, from 0 to 3. Each rstN flag marks a node ticked since
	/// its last reset, so that ResetN has work to do. Each initN flag tells the next TickAgent call
	/// for a child to run its init step.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool init1 = true;
	private bool rst1 = false;
	private bool init2 = true;
	private bool rst2 = false;
	private bool init3 = true;
	private bool rst3 = false;
	private bool init4 = true;
	private bool rst4 = false;
	
	/// <summary>
	/// For example, on the first tick idx0 is 0 and Stop succeeds, so idx0 becomes 1 and Tick0
	/// recurses into StartAnimation. If that returns Running, Running is returned with idx0 still
	/// 1. The next Tick resumes StartAnimation with init2 false.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch (idx0) {
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick2(sender);
				break;
			case 2:
				result = Tick3(sender);
				break;
			case 3:
				result = Tick4(sender);
				break;
			// An idx0 outside 0 to 3 resets the sequence and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success:
				idx0++;
				// Success of the fourth child completes the sequence; resetting sets idx0 back to
				// 0, so the next Tick starts again from Stop.
				if (idx0 >= 4) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				return Tick0(sender);
			// Any child's Failure fails the whole sequence and resets every child that was ticked.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Returns at once unless Tick0 ran since the last reset; each ResetN likewise skips children
	/// not ticked, so ResetAgent is sent only to children that ran.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}
	/// <summary>
	/// Leaf for Stop. init1 goes false only while the action reports Running, so the init delegate
	/// runs once per attempt rather than every tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init1, sender, string.Empty, 0f);
		// Recorded on the sender after TickAgent returns, whatever the result.
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset1(sender);
			
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init1 so the next attempt runs the init step again, and notifies the action through
	/// ResetAgent.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) {
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0f);
		rst1 = false;
	}
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// Passes "Whip tail" as the string parameter, so it is visible through
		// ActiveStringParameter while the StartAnimation action runs.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init2, sender, "Whip tail", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset2(sender);
			
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset2(Behave.Runtime.Tree sender) {
		if (!rst2) return;
		init2 = true;
		// The reset call repeats the same string parameter as the tick call.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Whip tail", 0f);
		rst2 = false;
	}
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		// Attack uses no string or float parameter.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Attack, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Attack;
		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset3(sender);
			
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset3(Behave.Runtime.Tree sender) {
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Attack, sender, string.Empty, 0f);
		rst3 = false;
	}
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		// Passes 1.5 as the float parameter, readable through ActiveFloatParameter by the Wait
		// action.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init4, sender, string.Empty, 1.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
		init4 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset4(sender);
			
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	private void Reset4(Behave.Runtime.Tree sender) {
		if (!rst4) return;
		init4 = true;
		// The reset call repeats the 1.5 float parameter.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty, 1.5f);
		rst4 = false;
	}
}

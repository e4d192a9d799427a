/*
 * Runs a four-step behaviour sequence for an agent. The steps are a stop action, a start-animation
 * action with the string "MagicLightSpell", an attack-wizard action with "Heal" and 1000, and a
 * wait action with 1. Tick enters the sequence through Tick0, which ticks at most one step per
 * call and moves on only when the current step succeeds. Each step hands its action id, init flag
 * and parameters to TickAgent, which calls a per-id delegate if one was registered through the
 * Set*Forward methods or ReflectForwards, and otherwise calls the agent's own Tick. Reset walks
 * the same chain through Reset0 to Reset4, and a Reset that arrives while a tick is in progress is
 * held until that tick ends.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryNPCT94 : Behave.Runtime.Tree {
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data are set only for the duration of a Tick or Reset call and are cleared
	/// afterwards.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running; Reset checks it to defer itself by setting resetRequest
	/// instead of resetting.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Each action has three delegates: an init forward called on the first tick of a run, a tick
	/// forward called on every tick, and a reset forward. A null entry makes TickAgent or
	/// ResetAgent fall back to the agent itself.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFAttackWizard;
	private Behave.Runtime.TickForward ATFAttackWizard;
	private Behave.Runtime.ResetForward ARFAttackWizard;
	/// <summary>
	/// Index of the sequence step that Tick0 will tick next, from 0 to 3; it returns to 0 whenever
	/// Reset0 does its work.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// The rst flags record that a component was ticked since its last reset, so each Reset method
	/// does its work at most once per run.
	/// </summary>
	private bool rst0;
	private bool rst1 = new bool();
	private bool rst2 = new bool();
	private bool rst3 = new bool();
	private bool rst4 = new bool();
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// An init flag is true when the matching step's next tick should be an init tick. A step that
	/// returns Running clears its flag, so later ticks continue the same run.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	/// <summary>
	/// When reflectAgent is true, handlers are bound from the agent itself right after base
	/// initialisation.
	/// </summary>
	internal BTBehaviourLibraryNPCT94(Behave.Runtime.IAgent agent,bool reflectAgent) {
		Behave.Runtime.Core.Init();
		if(resetRequest) {
		};
		base.Init(agent);
		if(reflectAgent) {
			ReflectForwards(agent);
		};
	}
	/// <summary>
	/// Binds forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryNPCT94(Behave.Runtime.IAgent agent) : this(agent,true) {}
	/// <summary>
	/// Only initialises the runtime core; base.Init is not called here, so no agent is attached.
	/// </summary>
	internal BTBehaviourLibraryNPCT94() {
		Behave.Runtime.Core.Init();
	}
	public override Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}
	public override bool TickActive {
		get {
			return tickActive;
		}
	}
	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}
	public override float Frequency {
		get {
			return 3;
		}
	}
	public override int ActiveID {
		get {
			return activeID;
		}
	}
	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}
	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}
	public override Behave.Runtime.IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}
	public override object ActiveData {
		get {
			return activeData;
		}
	}
	public override int LastTicked {
		get {
			return lastTicked;
		}
	}
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		// Writing the action also overwrites lastTicked with the same number, so LastTicked holds
		// whichever of action or decorator was set last.
		set {
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}
	public override string Name {
		get {
			return "NPC/WizardHeal1000";
		}
	}
	public override string ToString() {
		return Name;
	}
	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}
	/// <summary>
	/// Reports the init flag of the most recent TickAgent call; TickAgent does not clear it when it
	/// returns.
	/// </summary>
	public override bool TickInit {
		get {
			return init;
		}
	}
	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}
	public override int DataSize {
		get {
			return 56;
		}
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
		// Assignments are ignored and the tree keeps reporting itself as plugged.
		set {
		}
	}
	/// <summary>
	/// Records the component index. Every id, including unknown ones, leaves activeReferenceTree
	/// null, so ActiveReferenceTree reads null while any step of this tree is active.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
			case 0: {
			activeReferenceTree = null;
			break;
		}
			case 1: {
			activeReferenceTree = null;
			break;
		}
			case 2: {
			activeReferenceTree = null;
			break;
		}
			case 3: {
			activeReferenceTree = null;
			break;
		}
			case 4: {
			activeReferenceTree = null;
			break;
		}
			default: {
			activeReferenceTree = null;
			break;
		}
		};
	}
	/// <summary>
	/// Publishes agent and data for the duration of Tick0, then clears them along with tickActive.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult t = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called from inside Tick0 only set resetRequest. Running it now, after tickActive
		// was cleared, lets it actually reset instead of deferring again.
		if(resetRequest) {
			Reset(agent,sender,data);
		};
		return t;
	}
	/// <summary>
	/// Resets through Reset0, which does nothing unless Tick0 has run since the last reset, then
	/// returns the last-ticked action, decorator and context to Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data) {
		// While a tick is in progress, only the request is recorded, and Tick carries it out once
		// Tick0 returns.
		if(tickActive) {
			resetRequest = true;
			return;
		};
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
	/// Dispatches one action tick by id. On an init tick the init forward runs first, then the tick
	/// forward runs, or the sender's active agent ticks the action when no tick forward is set.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id,bool init,Behave.Runtime.Tree sender,string stringParameter,float floatParameter) {
		Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 13: {
			if(init) {
				if(AIFStop != null) {
					Behave.Runtime.BehaveResult act = AIFStop(sender);
					// If the init forward reports Running, the tick forward is skipped for this
					// call and Running is returned. The calling step keeps Running, so its next
					// call arrives with init false.
					if(BehaveResult.Running == act) {
						r = BehaveResult.Running;
						break;
					}
				}
			}
			if(ATFStop != null) {
				r = ATFStop(sender);
			}
			else {
				r = sender.ActiveAgent.Tick(sender);
			};
			break;
		}
			case 12: {
			if(init) {
				if(AIFStartAnimation != null) {
					Behave.Runtime.BehaveResult act = AIFStartAnimation(sender);
					if(BehaveResult.Running == act) {
						r = BehaveResult.Running;
						break;
					}
				}
			}
			if(ATFStartAnimation != null) {
				r = ATFStartAnimation(sender);
			}
			else {
				r = sender.ActiveAgent.Tick(sender);
			};
			break;
		}
			case 16: {
			if(init) {
				if(AIFWait != null) {
					Behave.Runtime.BehaveResult act = AIFWait(sender);
					if(BehaveResult.Running == act) {
						r = BehaveResult.Running;
						break;
					}
				}
			}
			if(ATFWait != null) {
				r = ATFWait(sender);
			}
			else {
				r = sender.ActiveAgent.Tick(sender);
			};
			break;
		}
			case 4: {
			if(init) {
				if(AIFAttackWizard != null) {
					Behave.Runtime.BehaveResult act = AIFAttackWizard(sender);
					if(BehaveResult.Running == act) {
						r = BehaveResult.Running;
						break;
					}
				}
			}
			if(ATFAttackWizard != null) {
				r = ATFAttackWizard(sender);
			}
			else {
				r = sender.ActiveAgent.Tick(sender);
			};
			break;
		}
			// Any id other than 13, 12, 16 and 4 logs an error and fails the step.
			default: {
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			r = BehaveResult.Failure;
			break;
		}
		};
		// The active id and parameters are valid only during the dispatch and are cleared before
		// returning.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return r;
	}
	/// <summary>
	/// When a reset forward is registered for the id, only that forward runs and the method returns
	/// early. Otherwise, and for unknown ids, the sender's active agent is reset.
	/// </summary>
	public override void ResetAgent(int id,Behave.Runtime.Tree sender,string stringParameter,float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 13: {
			if(ARFStop != null) {
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		}
			case 12: {
			if(ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		}
			case 16: {
			if(ARFWait != null) {
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		}
			case 4: {
			if(ARFAttackWizard != null) {
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
			break;
		}
			default: {
			break;
		}
		};
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Stores the init forward for one of the four action ids and returns true; any other id
	/// returns false and stores nothing. Passing null removes the forward, so TickAgent skips the
	/// init call.
	/// </summary>
	public override bool SetInitForward(int id,Behave.Runtime.TickForward init) {
		switch(id) {
			case 13: {
			AIFStop = init;
			break;
		}
			case 12: {
			AIFStartAnimation = init;
			break;
		}
			case 16: {
			AIFWait = init;
			break;
		}
			case 4: {
			AIFAttackWizard = init;
			break;
		}
			default: {
			return false;
		}
		};
		return true;
	}
	/// <summary>
	/// Stores the tick forward per id in the same way; a null forward makes TickAgent tick the
	/// agent directly.
	/// </summary>
	public override bool SetTickForward(int id,Behave.Runtime.TickForward tick) {
		switch(id) {
			case 13: {
			ATFStop = tick;
			break;
		}
			case 12: {
			ATFStartAnimation = tick;
			break;
		}
			case 16: {
			ATFWait = tick;
			break;
		}
			case 4: {
			ATFAttackWizard = tick;
			break;
		}
			default: {
			return false;
		}
		};
		return true;
	}
	/// <summary>
	/// Stores the reset forward per id in the same way; a null forward makes ResetAgent reset the
	/// agent directly.
	/// </summary>
	public override bool SetResetForward(int id,Behave.Runtime.ResetForward reset) {
		switch(id) {
			case 13: {
			ARFStop = reset;
			break;
		}
			case 12: {
			ARFStartAnimation = reset;
			break;
		}
			case 16: {
			ARFWait = reset;
			break;
		}
			case 4: {
			ARFAttackWizard = reset;
			break;
		}
			default: {
			return false;
		}
		};
		return true;
	}
	/// <summary>
	/// Passes each of the four action ids with its action name to the base overload; a null target
	/// binds nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target != null) {
			ReflectForwards(target,13,"StopAction");
			ReflectForwards(target,12,"StartAnimationAction");
			ReflectForwards(target,16,"WaitAction");
			ReflectForwards(target,4,"AttackWizardAction");
		};
	}
	/// <summary>
	/// Hands all twelve delegate fields by reference to ClearDelegate, together with the target.
	/// </summary>
	public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard,target);
	}
	/// <summary>
	/// Sequence over the four steps that ticks at most one step per call. A step that succeeds
	/// advances idx0, but the call still returns Running. Four steps that each succeed at once take
	/// four Tick calls: the first three return Running, and the fourth pushes idx0 to 4, resets the
	/// sequence and returns Success. Any failure resets the whole sequence, so the next Tick starts
	/// again at the stop action.
	/// </summary>
	private BehaveResult Tick0(Behave.Runtime.Tree sender) {
		// Marks the sequence as ticked so that Reset0 will actually rewind it.
		rst0 = true;
		SetActiveComponent(0);
		switch(idx0) {
			case 0:
			{
				Behave.Runtime.BehaveResult r0 = Tick1(sender);
				switch(r0) {
					case Behave.Runtime.BehaveResult.Success:
					{
						idx0++;
						if(idx0 >= 4) {
							Reset0(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						return Behave.Runtime.BehaveResult.Running;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
				};
				// A Running step leaves idx0 unchanged, so the same step is ticked again on the
				// next call.
				return Behave.Runtime.BehaveResult.Running;
			}
			case 1:
			{
				Behave.Runtime.BehaveResult r1 = Tick2(sender);
				switch(r1) {
					case Behave.Runtime.BehaveResult.Success:
					{
						idx0++;
						if(idx0 >= 4) {
							Reset0(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						return Behave.Runtime.BehaveResult.Running;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
				};
				return Behave.Runtime.BehaveResult.Running;
			}
			case 2:
			{
				Behave.Runtime.BehaveResult r2 = Tick3(sender);
				switch(r2) {
					case Behave.Runtime.BehaveResult.Success:
					{
						idx0++;
						if(idx0 >= 4) {
							Reset0(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						return Behave.Runtime.BehaveResult.Running;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
				};
				return Behave.Runtime.BehaveResult.Running;
			}
			case 3:
			{
				Behave.Runtime.BehaveResult r3 = Tick4(sender);
				switch(r3) {
					case Behave.Runtime.BehaveResult.Success:
					{
						idx0++;
						if(idx0 >= 4) {
							Reset0(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						return Behave.Runtime.BehaveResult.Running;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
				};
				return Behave.Runtime.BehaveResult.Running;
			}
			// idx0 is not left at 4 or above, because the step that reaches 4 resets it; this case
			// resets and reports Success anyway.
			default:
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		};
	}
	/// <summary>
	/// Skips everything when the sequence has not been ticked since its last reset. Otherwise it
	/// rewinds to step 0 and resets every step, and each step in turn does nothing unless it was
	/// ticked.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if(!rst0) {
			return;
		};
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}
	/// <summary>
	/// Ticks the stop action with no parameters, passing init1 so the first tick of a run is
	/// flagged as init. A finished step, with Success or Failure, is reset at once, which restores
	/// init1 and calls ResetAgent for the action.
	/// </summary>
	private BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent(13,init1,sender,string.Empty,0f);
		// Recorded after the call so that LastTickedAction names the action just ticked.
		sender.LastTickedAction = 13;
		init1 = !(result == Behave.Runtime.BehaveResult.Running);
		switch(result) {
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		};
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Restores the init flag and resets the action through the sender with the same parameters
	/// used to tick it.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) {
		if(!rst1) {
			return;
		};
		init1 = true;
		sender.ResetAgent(13,sender,string.Empty,0f);
		rst1 = false;
	}
	/// <summary>
	/// Same pattern as Tick1 for the start-animation action, with "MagicLightSpell" as its string
	/// parameter.
	/// </summary>
	private BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = sender.TickAgent(12,init2,sender,"MagicLightSpell",0f);
		sender.LastTickedAction = 12;
		init2 = !(result == Behave.Runtime.BehaveResult.Running);
		switch(result) {
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		};
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset2(Behave.Runtime.Tree sender) {
		if(!rst2) {
			return;
		};
		init2 = true;
		sender.ResetAgent(12,sender,"MagicLightSpell",0f);
		rst2 = false;
	}
	/// <summary>
	/// Same pattern for the attack-wizard action, passing "Heal" and 1000 as its parameters.
	/// </summary>
	private BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent(4,init3,sender,"Heal",1000f);
		sender.LastTickedAction = 4;
		init3 = !(result == Behave.Runtime.BehaveResult.Running);
		switch(result) {
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		};
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset3(Behave.Runtime.Tree sender) {
		if(!rst3) {
			return;
		};
		init3 = true;
		sender.ResetAgent(4,sender,"Heal",1000f);
		rst3 = false;
	}
	/// <summary>
	/// Same pattern for the last step, the wait action, with a float parameter of 1; its success
	/// completes the sequence in Tick0.
	/// </summary>
	private BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result = sender.TickAgent(16,init4,sender,string.Empty,1f);
		sender.LastTickedAction = 16;
		init4 = !(result == Behave.Runtime.BehaveResult.Running);
		switch(result) {
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		};
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets the wait action with the same float parameter of 1 used when ticking it.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender) {
		if(!rst4) {
			return;
		};
		init4 = true;
		sender.ResetAgent(16,sender,string.Empty,1f);
		rst4 = false;
	}
}

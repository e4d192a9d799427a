/*
 * Runs a fixed four-step sequence for a pet agent: Stop (ID 25), StartAnimation with "Twist" (ID
 * 23), AttackWizard with "MagicBlast" (ID 4), then Wait with float parameter 1 (ID 29). Tick wraps
 * Tick0, which walks the steps by the cursor idx0 and hands each step to the sender's TickAgent.
 * TickAgent sends each ID to delegates bound by ReflectForwards or the Set*Forward methods, or
 * falls back to the agent's own Tick. Reset0 and its per-step Reset methods rewind the cursor and
 * the init flags. A Reset requested during a tick is deferred until the tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT82 : Behave.Runtime.Tree {
	/// <summary>
	/// Index of the step being ticked (0 is the sequence root, 1 to 4 are the steps); set only
	/// through SetActiveComponent.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	/// <summary>
	/// Holds the ID and parameters of the action in progress only while TickAgent or ResetAgent
	/// runs; each exit path restores activeID to -1.
	/// </summary>
	float activeFloatParameter;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	Behave.Runtime.IAgent activeAgent;
	object activeData;
	Behave.Runtime.Tree activeReferenceTree;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only inside Tick, so a Reset arriving mid-tick is queued in resetRequest rather than
	/// tearing down state the tick is still using.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	/// <summary>
	/// Carries the init argument of the current TickAgent call; init1 to init4 hold each step's own
	/// flag and stay false while that step keeps returning Running.
	/// </summary>
	bool init = true;
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	/// <summary>
	/// Per action ID there is an init forward (AIF), a tick forward (ATF) and a reset forward
	/// (ARF); a null slot makes TickAgent or ResetAgent fall back to the agent's own Tick or Reset.
	/// </summary>
	Behave.Runtime.TickForward AIFStop;
	Behave.Runtime.TickForward ATFStop;
	Behave.Runtime.ResetForward ARFStop;
	Behave.Runtime.TickForward AIFStartAnimation;
	Behave.Runtime.TickForward ATFStartAnimation;
	Behave.Runtime.ResetForward ARFStartAnimation;
	Behave.Runtime.TickForward AIFWait;
	Behave.Runtime.TickForward ATFWait;
	Behave.Runtime.ResetForward ARFWait;
	Behave.Runtime.TickForward AIFAttackWizard;
	Behave.Runtime.TickForward ATFAttackWizard;
	Behave.Runtime.ResetForward ARFAttackWizard;
	
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 1f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either last-ticked value also overwrites lastTicked, so LastTicked reports whichever
	/// of the two was set most recently.
	/// </summary>
	public override int LastTickedAction {
		get { return (int)lastTickedAction; }
		set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	public override int LastTickedDecorator {
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "MATI/Blast"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 56; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }
	
	/// <summary>
	/// No component here has a reference tree, so every ID takes the default branch and clears
	/// activeReferenceTree.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
			default:
				activeReferenceTree = null;
				break;
		}
	}
	
	/// <summary>
	/// The agent and data are exposed through ActiveAgent and ActiveData only for the length of
	/// Tick0 and are cleared before any deferred reset runs.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		var result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Runs a Reset that was requested during Tick0, now that tickActive is false and the
		// request can take effect.
		if(resetRequest) Reset(agent, sender, data);
		return result;
	}
	
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// Deferred reset: Tick will call Reset again once Tick0 returns.
		if(tickActive) { resetRequest = true; return; }
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Clears the last-ticked markers and the context after the sequence has been rewound.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	/// <summary>
	/// Result defaults to Success, but only the default branch, reached by an unknown ID, leaves
	/// the switch without assigning it; that branch logs the error and returns Failure.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		var result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 23:
				// The init forward runs only on a fresh start (init true); if it reports Running
				// the tick forward is skipped this time, and otherwise the tick forward, or the
				// agent's Tick when none is bound, decides the result.
				if(init && AIFStartAnimation != null) {
					if(AIFStartAnimation(sender) == BehaveResult.Running) result = BehaveResult.Running;
					else if(ATFStartAnimation != null) result = ATFStartAnimation(sender);
					else result = sender.ActiveAgent.Tick(sender);
				}
				else if(ATFStartAnimation != null) result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 25:
				if(init && AIFStop != null) {
					if(AIFStop(sender) == BehaveResult.Running) result = BehaveResult.Running;
					else if(ATFStop != null) result = ATFStop(sender);
					else result = sender.ActiveAgent.Tick(sender);
				}
				else if(ATFStop != null) result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 29:
				if(init && AIFWait != null) {
					if(AIFWait(sender) == BehaveResult.Running) result = BehaveResult.Running;
					else if(ATFWait != null) result = ATFWait(sender);
					else result = sender.ActiveAgent.Tick(sender);
				}
				else if(ATFWait != null) result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 4:
				if(init && AIFAttackWizard != null) {
					if(AIFAttackWizard(sender) == BehaveResult.Running) result = BehaveResult.Running;
					else if(ATFAttackWizard != null) result = ATFAttackWizard(sender);
					else result = sender.ActiveAgent.Tick(sender);
				}
				else if(ATFAttackWizard != null) result = ATFAttackWizard(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Clears the per-call state so that the active values read as empty between action calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	/// <summary>
	/// A bound reset forward replaces the agent's Reset for that ID; unknown IDs still go to the
	/// agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 23:
				if(ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			case 25:
				if(ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			case 29:
				if(ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			case 4:
				if(ARFAttackWizard != null) {
					ARFAttackWizard(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			default:
				sender.ActiveAgent.Reset(sender);
				break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Returns false for IDs this tree does not use, so only 23, 25, 29 and 4 accept an init
	/// delegate; the tick and reset setters follow the same mapping.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch(id) {
			case 23:
				AIFStartAnimation = init;
				break;
			case 25:
				AIFStop = init;
				break;
			case 29:
				AIFWait = init;
				break;
			case 4:
				AIFAttackWizard = init;
				break;
			default:
				return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch(id) {
			case 23:
				ATFStartAnimation = tick;
				break;
			case 25:
				ATFStop = tick;
				break;
			case 29:
				ATFWait = tick;
				break;
			case 4:
				ATFAttackWizard = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch(id) {
			case 23:
				ARFStartAnimation = reset;
				break;
			case 25:
				ARFStop = reset;
				break;
			case 29:
				ARFWait = reset;
				break;
			case 4:
				ARFAttackWizard = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Binds the four actions by name on the target, so the same name-to-ID pairs used in TickAgent
	/// must be kept here.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target == null) return;
		base.ReflectForwards(target, 25, "StopAction");
		base.ReflectForwards(target, 23, "StartAnimationAction");
		base.ReflectForwards(target, 29, "WaitAction");
		base.ReflectForwards(target, 4, "AttackWizardAction");
	}
	
	/// <summary>
	/// Clears the twelve forward slots for the target through Resources.ClearDelegate, so that this
	/// tree can drop a target bound earlier.
	/// </summary>
	public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAttackWizard, target);
	}
	
	
	/// <summary>
	/// Core.Init runs before base.Init; forwards are reflected from the agent only when
	/// reflectAgent is true, and the single-argument overload passes true.
	/// </summary>
	internal BTBehaviourLibraryPetsT82(Behave.Runtime.IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}
	internal BTBehaviourLibraryPetsT82(Behave.Runtime.IAgent agent) : this(agent, true) { }
	/// <summary>
	/// Leaves the agent unset and binds no forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT82() {
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Cursor into the sequence: 0 to 3 select Tick1 to Tick4, and 4 or more means finished.
	/// </summary>
	int idx0 = 0;
	
	Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		// Marks the root as dirty so that a later Reset0 really rewinds; without it Reset0 returns
		// at once.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result = BehaveResult.Success;
		switch(idx0) {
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
			// An out-of-range cursor counts as a finished sequence: it rewinds and reports
			// Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		// On Success the cursor moves forward and Tick0 recurses, so several steps can finish in
		// one tick. Example: Stop succeeds with idx0 0, idx0 becomes 1, Tick2 returns Running,
		// Running goes up with idx0 left at 1, and the next tick resumes at Tick2 with init2
		// false.
		switch(result) {
			case BehaveResult.Success:
				idx0++;
				// After the fourth step succeeds idx0 reaches 4, so the whole sequence rewinds and
				// reports Success.
				if(idx0 >= 4) { Reset0(sender); return BehaveResult.Success; }
				switch(idx0 - 1) {
					case 0:
						return Tick0(sender);
					case 1:
						return Tick0(sender);
					case 2:
						return Tick0(sender);
					case 3:
						return Tick0(sender);
				}
				return BehaveResult.Running;
			// Any failing step fails the whole sequence and rewinds it to Stop.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		// Running leaves idx0 where it is, so the same step is ticked again on the next call.
		return BehaveResult.Running;
	}
	
	void Reset0(Behave.Runtime.Tree sender) {
		// Skipped when nothing has been ticked since the last rewind, so the agent's reset hooks
		// are not called twice.
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Dirty flags: each is set when its Tick runs and cleared by its Reset, and each Reset method
	/// does nothing while its flag is clear.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4;
	
	/// <summary>
	/// Step 1 runs Stop with no parameters; Tick2 to Tick4 follow the same pattern with their own
	/// ID and parameters.
	/// </summary>
	Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		// Goes through sender.TickAgent, so the action is run by whichever tree is passed as
		// sender.
		BehaveResult result = sender.TickAgent(25, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 25;
		// init1 turns false only while the action keeps running, so the init forward runs again
		// only after a Success, a Failure or a reset.
		init1 = result == BehaveResult.Running ? false : true;
		switch(result) {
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
	/// Each step's reset sends the same ID and parameters that its tick sends, so the reset reaches
	/// the same action.
	/// </summary>
	void Reset1(Behave.Runtime.Tree sender) {
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(25, sender, string.Empty, 0f);
		rst1 = false;
	}
	
	Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// The string parameter reaches the action through ActiveStringParameter while TickAgent
		// runs.
		BehaveResult result = sender.TickAgent(23, init2, sender, "Twist", 0f);
		sender.LastTickedAction = 23;
		init2 = result == BehaveResult.Running ? false : true;
		switch(result) {
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset2(Behave.Runtime.Tree sender) {
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(23, sender, "Twist", 0f);
		rst2 = false;
	}
	
	Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		// AttackWizard is ticked with "MagicBlast" as its string parameter and 0 as its float
		// parameter.
		BehaveResult result = sender.TickAgent(4, init3, sender, "MagicBlast", 0f);
		sender.LastTickedAction = 4;
		init3 = result == BehaveResult.Running ? false : true;
		switch(result) {
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		// The last step passes 1 as the float parameter, which the action can read through
		// ActiveFloatParameter.
		BehaveResult result = sender.TickAgent(29, init4, sender, string.Empty, 1f);
		sender.LastTickedAction = 29;
		init4 = result == BehaveResult.Running ? false : true;
		switch(result) {
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Reset4 and Reset3 are declared after Tick4, but Reset0 still calls the four step resets in
	/// step order.
	/// </summary>
	void Reset4(Behave.Runtime.Tree sender) {
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(29, sender, string.Empty, 1f);
		rst4 = false;
	}
	
	void Reset3(Behave.Runtime.Tree sender) {
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(4, sender, "MagicBlast", 0f);
		rst3 = false;
	}
}

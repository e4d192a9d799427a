/*
 * Runs one fixed seven-step sequence for an agent: Stop, then one of two StartAnimation calls
 * picked by a priority selector, then DieEffect, NotifyDeath, PetLoseExperience, Wait and Destroy.
 * Tick stores the agent, data and time and runs Tick0, which keeps its step in idx0 across calls
 * and returns Running while a step is still in progress. Each leaf calls the sender tree's
 * TickAgent with an action ID, and TickAgent sends that ID to init, tick and reset delegates bound
 * by ReflectForwards or the Set*Forward methods, or else to the sender's ActiveAgent. Each node's
 * rst flag records whether it has run since its last reset, so a reset only reaches nodes that
 * have run. A Reset that arrives while a Tick is running is held back until the Tick has finished.
 */
using UnityEngine;
using System;
using Behave.Runtime;
using Resources = Behave.Runtime.Resources;
public class BTBehaviourLibraryPetsT14 : Tree
{
	
	/// <summary>
	/// The active* fields hold the arguments of the call in progress. Tick sets the agent and data,
	/// TickAgent and ResetAgent set the ID and parameters, and each clears them before returning,
	/// so the matching properties read as empty between calls.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private System.Object activeData;
	private Tree activeReferenceTree;
	
	private float lastTickTime;
	private int lastTicked;
	
	/// <summary>
	/// tickActive is true only while Tick runs. A Reset that arrives then only sets resetRequest,
	/// and Tick carries out that reset after Tick0 has returned, so node state is not rewound while
	/// the sequence is in use.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	
	private bool init;
	
	/// <summary>
	/// Each action ID has three delegates: AIF runs at the start of the action, ATF runs on each
	/// tick and ARF runs on reset. When one is null, that work goes to the sender's ActiveAgent
	/// Tick or Reset.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFPetLoseExperience;
	TickForward ATFPetLoseExperience;
	ResetForward ARFPetLoseExperience;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;
	

	/// <summary>
	/// Index of the node entered last: 0 for the sequence and 1 to 9 for its children, matching
	/// Tick0 to Tick9. It is -1 before any tick.
	/// </summary>
	private
		int		activeComponent = -1;
	private
		int		activeID = -1;
	private
		string	activeStringParameter = string.Empty;
	
	private BLBehaviourLibraryPets.ContextType				activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType				lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType				lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	
	/// <summary>
	/// idx0 is the sequence step to tick next, 0 to 6. Each rstN marks that node N has run since
	/// its last reset. Each initN stays true until that node returns Running, and the leaves pass
	/// it on to TickAgent.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	bool init1 = true;
	bool rst1 = false;
	/// <summary>
	/// idx2 holds the branch chosen in Tick2, 3 or 4, or 0 when none is chosen.
	/// </summary>
	int idx2 = 0;
	bool init2 = true;
	bool rst2 = false;
	bool init3 = true;
	bool rst3 = false;
	bool init4 = true;
	bool rst4 = false;
	bool init5 = true;
	bool rst5 = false;
	bool init6 = true;
	bool rst6 = false;
	bool init7 = true;
	bool rst7 = false;
	bool init8 = true;
	bool rst8 = false;
	bool init9 = true;
	bool rst9 = false;
	internal BTBehaviourLibraryPetsT14(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		// Nothing to reset
		base.Init(agent);
		// With reflectAgent set, the agent object itself is the target for filling the action
		// forwards by method name.
		if (reflectAgent) ReflectForwards(agent);
	}
	
	/// <summary>
	/// Reflects forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryPetsT14(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// This constructor binds no agent and no forwards, so it relies on them being set later
	/// through base.Init and ReflectForwards or the Set*Forward methods.
	/// </summary>
	internal BTBehaviourLibraryPetsT14()
	{
		Core.Init();
	}
	
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); }}
	public override bool TickActive => tickActive;
	
	public override int ActiveContext {
		get { return (int) activeContext; }
		// Stores the int cast to ContextType; Reset sets it back to Unknown.
		set { activeContext = (BLBehaviourLibraryPets.ContextType) value; }
	}
	
	public override float Frequency => 3;
	
	public override int ActiveID => activeID;
	public override string ActiveStringParameter => activeStringParameter;

	public override float ActiveFloatParameter => activeFloatParameter;
	public override IAgent ActiveAgent => activeAgent;
	public override System.Object ActiveData => activeData;
	
	public override int LastTicked => lastTicked;
	/// <summary>
	/// Setting the action also overwrites lastTicked, as setting the decorator does below, so
	/// LastTicked reports whichever of the two was set last.
	/// </summary>
	public override int LastTickedAction {
		get { return (int) lastTickedAction; }
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator {
		get { return (int) lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	
	public override float LastTickTime => lastTickTime;
	public override string Name
	{
		get { return "BASILISK/BasiliskDeath"; }
	}
	public override string ToString() { return Name; }
	
	public override int ActiveComponent => activeComponent;
	public override bool TickInit => init;
	public override Tree ActiveReferenceTree => activeReferenceTree;
	/// <summary>
	/// Fixed values: DebugAvailable is false and AssetData is null.
	/// </summary>
	public override int DataSize => 79;
	public override bool DebugAvailable => false;
	public override byte[] AssetData => null;
	
	/// <summary>
	/// Always reports true, and assignments are ignored.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set {}
	}
	
	/// <summary>
	/// Clears the reference tree each time the active node changes.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Wraps Tick0 with the agent, data and time it reads. The tick flag stays set for the whole
	/// sequence so that any Reset call during it is put off. A pending reset then runs with the
	/// same agent and data after the flags are cleared.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
	{
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult ret = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		
		return ret;
	}

	/// <summary>
	/// During a tick this only records the request. Otherwise it rewinds the sequence through
	/// Reset0 with the agent and data set, then sets the last action, decorator and context back to
	/// Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, System.Object data)
	{
		if (tickActive)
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
	/// Dispatches one leaf action by its ID. When init is true the init forward runs first: if it
	/// returns Failure the action fails without ticking, and any other result goes on to the tick
	/// forward in the same call. If no tick forward is bound, the sender's ActiveAgent ticks
	/// instead. Example: ID 29 with init true, AIFWait returning Success and ATFWait returning
	/// Running gives Running.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult ret = BehaveResult.Running;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
			case 25:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					ret = ATFStop(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 23:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					ret = ATFStartAnimation(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 29:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					ret = ATFWait(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 6:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFDieEffect != null)
				{
					ret = ATFDieEffect(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 19:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFNotifyDeath != null)
				{
					ret = ATFNotifyDeath(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 20:
				if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFPetLoseExperience != null)
				{
					ret = ATFPetLoseExperience(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 5:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
				{
					ret = BehaveResult.Failure;
				}
				else if (ATFDestroy != null)
				{
					ret = ATFDestroy(sender);
				}
				else
				{
					ret = sender.ActiveAgent.Tick(sender);
				}
				break;
			// An ID outside the seven action IDs is logged and returns Failure.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				ret = BehaveResult.Failure;
				break;
		}
		
		// Clears the per-call state so that ActiveID is -1 outside a dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return ret;
	}
	
	/// <summary>
	/// Reset counterpart of TickAgent: a bound reset forward handles the ID and returns early.
	/// Otherwise, including for IDs this tree does not list, the sender's ActiveAgent is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
			case 25:
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 23:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 29:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 6:
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			case 19:
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			case 20:
				if (ARFPetLoseExperience != null)
				{
					ARFPetLoseExperience(sender);
					activeID = -1;
					return;
				}
				break;
			case 5:
				if (ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
		}
		
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
	}
	
	/// <summary>
	/// Binds the start delegate for one action ID. For IDs outside the seven used here it changes
	/// no field and returns false, so the caller can tell which IDs this tree accepts.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 25:
				AIFStop = init;
				break;
			case 23:
				AIFStartAnimation = init;
				break;
			case 29:
				AIFWait = init;
				break;
			case 6:
				AIFDieEffect = init;
				break;
			case 19:
				AIFNotifyDeath = init;
				break;
			case 20:
				AIFPetLoseExperience = init;
				break;
			case 5:
				AIFDestroy = init;
				break;
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Uses the same ID mapping as SetInitForward, for the per-tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 25:
				ATFStop = tick;
				break;
			case 23:
				ATFStartAnimation = tick;
				break;
			case 29:
				ATFWait = tick;
				break;
			case 6:
				ATFDieEffect = tick;
				break;
			case 19:
				ATFNotifyDeath = tick;
				break;
			case 20:
				ATFPetLoseExperience = tick;
				break;
			case 5:
				ATFDestroy = tick;
				break;
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Uses the same ID mapping again, for the reset delegates.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 25:
				ARFStop = reset;
				break;
			case 23:
				ARFStartAnimation = reset;
				break;
			case 29:
				ARFWait = reset;
				break;
			case 6:
				ARFDieEffect = reset;
				break;
			case 19:
				ARFNotifyDeath = reset;
				break;
			case 20:
				ARFPetLoseExperience = reset;
				break;
			case 5:
				ARFDestroy = reset;
				break;
			default:
				return false;
		}
		
		return true;
	}
	
	public override void ReflectForwards(System.Object target)
	{
		// A null target binds nothing. Otherwise each action ID is passed with its method name to
		// the three-argument ReflectForwards.
		if (target != null)
		{
			ReflectForwards(target, 25, "StopAction");
			ReflectForwards(target, 23, "StartAnimationAction");
			ReflectForwards(target, 29, "WaitAction");
			ReflectForwards(target, 6, "DieEffectAction");
			ReflectForwards(target, 19, "NotifyDeathAction");
			ReflectForwards(target, 20, "PetLoseExperienceAction");
			ReflectForwards(target, 5, "DestroyAction");
		}
	}
	
	public override void ResetForwards(System.Object target)
	{
		// Passes each of the 21 forward fields by reference to Resources.ClearDelegate together
		// with target, covering the init, tick and reset delegates of all seven actions.
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFPetLoseExperience, target);
		Resources.ClearDelegate(ref ATFPetLoseExperience, target);
		Resources.ClearDelegate(ref ARFPetLoseExperience, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
	}
	
	////////////////////////////////////////////////////////////////
	// Sequence 0
	
	BehaveResult Tick0(Tree sender)
	{
		// Runs the steps in order. A step that returns Running keeps idx0, so the same step is
		// ticked on the next call. Failure of any step resets the whole sequence and fails it.
		// Success moves idx0 on, and after the seventh success idx0 reaches 7, so the sequence
		// resets and succeeds.
		rst0 = true;
		SetActiveComponent(0);
		switch (idx0)
		{
			case 0:
				// Execute action
				BehaveResult b1 = Tick1(sender);
				switch (b1)
				{
					case BehaveResult.Success:
						idx0++;
						
						if (idx0 >= 7)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						// Only the first step chains on directly: when Stop succeeds, idx0 becomes
						// 1 and the selector is ticked in the same call. After any later success
						// the call returns Running and the next step waits for the next tick. For
						// example, DieEffect succeeding at idx0 2 gives idx0 3 and Running.
						if (idx0 - 1 == 0) return Tick0(sender);
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
				}
				// Running leaves idx0 unchanged, so this step is repeated next time.
				return BehaveResult.Running;
			case 1:
				// Execute action
				BehaveResult b2 = Tick2(sender);
				switch (b2)
				{
					case BehaveResult.Success:
						idx0++;
						
						if (idx0 >= 7)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						if (idx0 - 1 == 0) return Tick0(sender);
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
				}
				return BehaveResult.Running;
			case 2:
				// Execute action
				BehaveResult b3 = Tick5(sender);
				switch (b3)
				{
					case BehaveResult.Success:
						idx0++;
						
						if (idx0 >= 7)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						if (idx0 - 1 == 0) return Tick0(sender);
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
				}
				return BehaveResult.Running;
			case 3:
				// Execute action
				BehaveResult b4 = Tick6(sender);
				switch (b4)
				{
					case BehaveResult.Success:
						idx0++;
						
						if (idx0 >= 7)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						if (idx0 - 1 == 0) return Tick0(sender);
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
				}
				return BehaveResult.Running;
			case 4:
				// Execute action
				BehaveResult b5 = Tick7(sender);
				switch (b5)
				{
					case BehaveResult.Success:
						idx0++;
						
						if (idx0 >= 7)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						if (idx0 - 1 == 0) return Tick0(sender);
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
				}
				return BehaveResult.Running;
			case 5:
				// Execute action
				BehaveResult b6 = Tick8(sender);
				switch (b6)
				{
					case BehaveResult.Success:
						idx0++;
						
						if (idx0 >= 7)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						if (idx0 - 1 == 0) return Tick0(sender);
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
				}
				return BehaveResult.Running;
			case 6:
				// Execute action
				BehaveResult b7 = Tick9(sender);
				switch (b7)
				{
					case BehaveResult.Success:
						idx0++;
						
						if (idx0 >= 7)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						if (idx0 - 1 == 0) return Tick0(sender);
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
				}
				return BehaveResult.Running;
		}
		
		// Reached only when idx0 lies outside 0 to 6.
		Reset0(sender);
		return BehaveResult.Success;
	}
	
	
	
	void Reset0(Tree sender)
	{
		// Skipped unless the sequence has run since its last reset. Otherwise it goes back to step
		// 0 and resets every child, and each child again skips itself if it has not run.
		if ( ! rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Leaf for Stop, ID 25. The init flag passed on is true until a call returns Running, so the
	/// init forward runs only on the first tick. A finished action resets itself, which sets init
	/// back to true and calls ResetAgent. Tick3 to Tick9 follow the same pattern with their own IDs
	/// and parameters.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult ret = sender.TickAgent(25, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 25;
		init1 = ret == BehaveResult.Running ? false : true;
		if (ret == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
		if (ret == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Sends ResetAgent only if the action has run since its last reset.
	/// </summary>
	void Reset1(Tree sender)
	{
		if ( ! rst1) return;
		init1 = true;
		sender.ResetAgent(25, sender, string.Empty, 0f);
		rst1 = false;
	}
	
	BehaveResult Tick2(Tree sender)
	{
		
		rst2 = true;
		SetActiveComponent(2);
		// The branch is chosen only on entry; while it runs, init2 stays false and idx2 keeps the
		// choice. PriorityOutput1 selects Tick3 and PriorityOutput2 selects Tick4. Any other
		// result fails at once without Reset2, and the sequence's Reset0 then clears the selector,
		// because rst2 is already set.
		if (init2)
		{
			// Select a branch
			switch ((BLBehaviourLibraryPets.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, new int[] {0,1,0,1,0,1}))
			{
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
					idx2 = 3;
					break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
					idx2 = 4;
					break;
				default:
					return BehaveResult.Failure;
			}
		}
		// Stays Failure if idx2 is neither 3 nor 4.
		BehaveResult ret = BehaveResult.Failure;
		
		switch (idx2)
		{
			case 3:
				ret = Tick3(sender);
				break;
			case 4:
				ret = Tick4(sender);
				break;
		}
		// A finished branch resets the selector, so the next entry chooses again.
		switch (ret)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init2 = false;// continue with current selection
				return BehaveResult.Running;
		}
		
		return BehaveResult.Failure;
	}
	
	/// <summary>
	/// Restores init2 and idx2 so the next tick selects again, then resets both branches. Only a
	/// branch that has run since its own last reset does any work.
	/// </summary>
	void Reset2(Tree sender)
	{
		if ( ! rst2) return;
		init2 = true;
		idx2 = 0;
		
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}
	
	BehaveResult Tick3(Tree sender)
	{
		
		rst3 = true;
		SetActiveComponent(3);
		// Passes "Death1" as the string parameter; Tick4 uses the same StartAnimation ID with
		// "Death2".
		BehaveResult ret = sender.TickAgent(23, init3, sender, "Death1", 0f);
		sender.LastTickedAction = 23;
		init3 = ret == BehaveResult.Running ? false : true;
		if (ret == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		if (ret == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	void Reset3(Tree sender)
	{
		if ( ! rst3) return;
		init3 = true;
		sender.ResetAgent(23, sender, "Death1", 0f);
		rst3 = false;
	}
	
	BehaveResult Tick4(Tree sender)
	{
		
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult ret = sender.TickAgent(23, init4, sender, "Death2", 0f);
		sender.LastTickedAction = 23;
		init4 = ret == BehaveResult.Running ? false : true;
		if (ret == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		if (ret == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	void Reset4(Tree sender)
	{
		if ( ! rst4) return;
		init4 = true;
		sender.ResetAgent(23, sender, "Death2", 0f);
		rst4 = false;
	}
	
	BehaveResult Tick5(Tree sender)
	{
		
		rst5 = true;
		SetActiveComponent(5);
		// DieEffect, ID 6, is the third step of the sequence.
		BehaveResult ret = sender.TickAgent(6, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 6;
		init5 = ret == BehaveResult.Running ? false : true;
		if (ret == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
		if (ret == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	void Reset5(Tree sender)
	{
		if ( ! rst5) return;
		init5 = true;
		sender.ResetAgent(6, sender, string.Empty, 0f);
		rst5 = false;
	}
	
	BehaveResult Tick6(Tree sender)
	{
		
		rst6 = true;
		SetActiveComponent(6);
		// NotifyDeath, ID 19, runs after DieEffect.
		BehaveResult ret = sender.TickAgent(19, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 19;
		init6 = ret == BehaveResult.Running ? false : true;
		if (ret == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		if (ret == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	void Reset6(Tree sender)
	{
		if ( ! rst6) return;
		init6 = true;
		sender.ResetAgent(19, sender, string.Empty, 0f);
		rst6 = false;
	}
	
	BehaveResult Tick7(Tree sender)
	{
		
		rst7 = true;
		SetActiveComponent(7);
		// PetLoseExperience, ID 20, runs after NotifyDeath.
		BehaveResult ret = sender.TickAgent(20, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 20;
		init7 = ret == BehaveResult.Running ? false : true;
		if (ret == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
		if (ret == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	void Reset7(Tree sender)
	{
		if ( ! rst7) return;
		init7 = true;
		sender.ResetAgent(20, sender, string.Empty, 0f);
		rst7 = false;
	}
	
	BehaveResult Tick8(Tree sender)
	{
		
		rst8 = true;
		SetActiveComponent(8);
		// Wait, ID 29, gets 5 as its float parameter, and Reset8 passes the same value to
		// ResetAgent.
		BehaveResult ret = sender.TickAgent(29, init8, sender, string.Empty, 5f);
		sender.LastTickedAction = 29;
		init8 = ret == BehaveResult.Running ? false : true;
		if (ret == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
		if (ret == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	void Reset8(Tree sender)
	{
		if ( ! rst8) return;
		init8 = true;
		sender.ResetAgent(29, sender, string.Empty, 5f);
		rst8 = false;
	}
	
	BehaveResult Tick9(Tree sender)
	{
		
		rst9 = true;
		SetActiveComponent(9);
		// Destroy, ID 5, is the last step; its success brings idx0 to 7 in Tick0, which ends the
		// sequence.
		BehaveResult ret = sender.TickAgent(5, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
		init9 = ret == BehaveResult.Running ? false : true;
		if (ret == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
		if (ret == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	void Reset9(Tree sender)
	{
		if ( ! rst9) return;
		init9 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		rst9 = false;
	}
}

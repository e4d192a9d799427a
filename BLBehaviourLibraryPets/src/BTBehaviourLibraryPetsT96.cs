/*
 * Runs a fixed sequence of seven pet actions in order: Stop, StartAnimation with "Die", DieEffect,
 * NotifyDeath, PetLoseExperience, Wait with 5, then Destroy. Tick sets the per-call agent and data
 * and drives Tick0, which steps idx0 through the child methods Tick1 to Tick7. Each child calls
 * TickAgent or ResetAgent on the sender. Those two methods look up the action id and call the
 * matching init, tick or reset delegate, or fall back to the sender's active agent. Reset calls
 * made during a tick are deferred until the tick ends.
 */
using System;
using Behave.Runtime;
using ContextType = BLBehaviourLibraryPets.ContextType;
using ActionType = BLBehaviourLibraryPets.ActionType;
using DecoratorType = BLBehaviourLibraryPets.DecoratorType;

public class BTBehaviourLibraryPetsT96 : Tree 
{
	#region Fields
	float activeFloatParameter;

	/// <summary>
	/// Set only for the length of a Tick or Reset call and nulled again afterwards, so ActiveAgent
	/// is null between calls.
	/// </summary>
	IAgent activeAgent;

	object activeData;

	Tree activeReferenceTree;

	float lastTickTime;

	int lastTicked;

	/// <summary>
	/// True while Tick0 runs; Reset checks it to defer itself instead of resetting children in the
	/// middle of a tick.
	/// </summary>
	bool tickActive;

	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick reads it after Tick0 returns and then
	/// performs the reset with the same agent, sender and data.
	/// </summary>
	bool resetRequest;

	/// <summary>
	/// Holds the init flag of the TickAgent call in progress, exposed through TickInit.
	/// </summary>
	bool init;

	/// <summary>
	/// Each action has three delegates: AIF runs before the first tick of a run, ATF replaces the
	/// agent's tick, and ARF replaces the agent's reset. A null delegate means the sender's active
	/// agent handles that step.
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
	/// Stays -1 until the first tick; after that it holds the index of the last component entered,
	/// 0 for the sequence and 1 to 7 for the actions.
	/// </summary>
	int activeComponent = -1;

	/// <summary>
	/// Holds the id only during TickAgent or ResetAgent; otherwise it is -1.
	/// </summary>
	int activeID = -1;

	string activeStringParameter = string.Empty;

	ContextType activeContext = ContextType.Unknown;

	ActionType lastTickedAction = ActionType.Unknown;

	DecoratorType lastTickedDecorator = DecoratorType.Unknown;

	/// <summary>
	/// One flag per action child. True means the next TickAgent for that action passes init, so its
	/// AIF delegate runs. It stays false while the action keeps returning Running.
	/// </summary>
	bool init1 = true;

	bool init2 = true;

	bool init3 = true;

	bool init4 = true;

	bool init5 = true;

	bool init6 = true;

	bool init7 = true;

	/// <summary>
	/// Position of the next child in the sequence, 0 to 6. Tick0 treats any other value as
	/// finished, resets, and reports Success.
	/// </summary>
	int idx0;

	/// <summary>
	/// Each rstN records that component N has been ticked since its last reset. ResetN returns at
	/// once when the flag is clear, so repeated resets do not call the agent again.
	/// </summary>
	bool rst0;

	bool rst1;

	bool rst2;

	bool rst3;

	bool rst4;

	bool rst5;

	bool rst6;

	bool rst7;

	#endregion
	/// <summary>
	/// Runs the runtime setup, then Init with the agent. When reflectAgent is true it also binds
	/// the agent's methods as forwards by name through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT96 (IAgent agent, 
	                                    bool reflectAgent) : base () 
	{
		Behave.Runtime.Core.Init (true, false);

		Init (agent);

		// Automatically apply function pointers if present
		if (reflectAgent)
		{
			ReflectForwards (agent);
		}
	}

	internal BTBehaviourLibraryPetsT96 (IAgent agent) : this (agent, true)
	{
	}

	/// <summary>
	/// Runs only the runtime setup. There is no Init and no reflection, so forwards must be set
	/// through the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT96 () : base ()
	{
		Behave.Runtime.Core.Init (true, false);
	}

	public override Type LibraryActions
	{
		get
		{
			return typeof (ActionType);
		}
	}

	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}

		set
		{
			activeContext = (ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 10;
		}
	}

	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{	
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{	
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}

		set
		{
			// The same number is also copied into lastTicked, so LastTicked reports whichever of
			// action or decorator was set most recently.
			lastTickedAction = (ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}

		set
		{
			lastTickedDecorator = (DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}

	public override string Name 
	{
		get 
		{ 
			return "MECH/Death"; 
		}
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent 
	{
		get 
		{ 
			return activeComponent; 
		} 
	}

	public override bool TickInit 
	{
		get 
		{ 
			return init; 
		} 
	}

	public override Tree ActiveReferenceTree 
	{
		get 
		{ 
			return activeReferenceTree; 
		} 
	}

	public override int DataSize 
	{
		get 
		{ 
			return 71; 
		} 
	}

	public override bool DebugAvailable 
	{
		get 
		{ 
			return false; 
		} 
	}

	public override byte[] AssetData
	{	
		get
		{
			return null;
		}
	}

	public override bool Plugged 
	{
		get 
		{
			return true;
		}

		set
		{
		}
	}

	/// <summary>
	/// Entering a component drops any reference tree recorded for the previous one.
	/// </summary>
	void SetActiveComponent (int id)
	{
		activeComponent = id;

		// Clear reference tree on component 
		activeReferenceTree = null;
	}

	// Ticking function

	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// The time is recorded before ticking, so LastTickTime marks the start of this tick.
		lastTickTime = Behave.Runtime.Resources.Time;

		BehaveResult result = Tick0 (sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// If Reset was called during Tick0, only the flag was set. The actual reset happens here,
		// after tickActive has been cleared, so Reset takes its normal path.
		if (resetRequest)
		{
			Reset (agent, sender, data);
		}

		return result;
	}

	// Reset function

	public override void Reset (IAgent agent, Tree sender, object data)
	{
		
		if (tickActive)
		{
			// If the tree is currently running
			// set the reset flag - Reset will be 
			// re-called at the end of Tick cycle
			resetRequest = true;
			return;
		}

		// The flag is cleared before resetting, so a reset deferred by Tick runs only once.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0 (sender);
		activeData = null;
		activeAgent = null;
		
		// Reset locals
		lastTickedAction = ActionType.Unknown;
		// The action, decorator and context are set back to Unknown only after the children have
		// been reset, because Reset0's ResetAgent calls do not touch them.
		lastTickedDecorator = DecoratorType.Unknown;
		activeContext = ContextType.Unknown;
	}

	// FSM struct call

	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, Single floatParameter)
	{
		// Every listed case either assigns a result or falls through to the default, which sets
		// Failure, so this initial value never reaches the caller unchanged.
		BehaveResult result = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			// Each case follows the same rule. On an init call, an AIF delegate returning Failure
			// ends the call with Failure and the tick is skipped. Otherwise ATF gives the result,
			// or the sender's active agent ticks when ATF is null. When the init delegate returns
			// Success or Running, the tick still runs in the same call.
			case (19) :
			{
				// NotifyDeathAction
				if (init && AIFNotifyDeath != null && AIFNotifyDeath (sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFNotifyDeath != null)
				{
					result = ATFNotifyDeath (sender);
				}
				else
				{
					// With no tick forward bound, the sender's active agent ticks. That agent must
					// be set on the sender, which Tick ensures for this tree.
					result = sender.ActiveAgent.Tick (sender);
				}

				break;
			}

			case (20) :
			{
				// PetLoseExperienceAction
				if (init && AIFPetLoseExperience != null && AIFPetLoseExperience (sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFPetLoseExperience != null)
				{
					result = ATFPetLoseExperience (sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick (sender);
				}

				break;
			}

			case (23) :
			{
				// StartAnimationAction
				if (init && AIFStartAnimation != null && AIFStartAnimation (sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation (sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick (sender);
				}

				break;
			}

			case (25) :
			{
				// StopAction
				if (init && AIFStop != null && AIFStop (sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop (sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick (sender);
				}

				break;
			}

			case (29) :
			{
				// WaitAction
				if (init && AIFWait != null && AIFWait (sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					result = ATFWait (sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick (sender);
				}

				break;
			}

			case (6) :
			{
				// DieEffectAction
				if (init && AIFDieEffect != null && AIFDieEffect (sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDieEffect != null)
				{
					result = ATFDieEffect (sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick (sender);
				}

				break;
			}

			case (5) :
			{
				// DestroyAction
				if (init && AIFDestroy != null && AIFDestroy (sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDestroy != null)
				{
					result = ATFDestroy (sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick (sender);
				}

				break;
			}

			// An id with no case logs an error and returns Failure.
			default :
			{
				Behave.Runtime.Resources.LogError ("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		}

		// The call parameters are cleared once dispatch ends, so ActiveID, ActiveStringParameter
		// and ActiveFloatParameter only hold values during a call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		return result;
	}

	public override void ResetAgent (int id, Tree sender, string stringParameter, Single floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case (19) :
			{
				// NotifyDeathAction
				if (ARFNotifyDeath != null)
				{
					// When a reset forward is bound, it handles the reset and the method returns
					// at once. The agent's own Reset is then not called.
					ARFNotifyDeath (sender);
					activeID = -1;
					return;
				}

				break;
			}

			case (20) :
			{
				// PetLoseExperienceAction
				if (ARFPetLoseExperience != null)
				{
					ARFPetLoseExperience (sender);
					activeID = -1;
					return;
				}

				break;
			}

			case (23) :
			{
				// StartAnimationAction
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation (sender);
					activeID = -1;
					return;
				}

				break;
			}

			case (25) :
			{
				// StopAction
				if (ARFStop != null)
				{
					ARFStop (sender);
					activeID = -1;
					return;
				}

				break;
			}

			case (29) :
			{
				// WaitAction
				if (ARFWait != null)
				{
					ARFWait (sender);
					activeID = -1;
					return;
				}

				break;
			}

			case (6) :
			{
				// DieEffectAction
				if (ARFDieEffect != null)
				{
					ARFDieEffect (sender);
					activeID = -1;
					return;
				}

				break;
			}

			case (5) :
			{
				// DestroyAction
				if (ARFDestroy != null)
				{
					ARFDestroy (sender);
					activeID = -1;
					return;
				}

				break;
			}

			default :
			{
				// Do nothing - Reset will be called on forwarding agent 
				break;
			}
		}

		// Reached when no reset forward is bound for the id, or for an unknown id; the sender's
		// active agent performs the reset.
		sender.ActiveAgent.Reset (sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	// FSM get function pointers
	
	public override bool SetInitForward (int id, TickForward init)
	{
		// Stores the delegate for a known action id and returns true. An unknown id stores nothing
		// and returns false. Passing null unbinds the action so that ticks go back to the agent.
		switch (id)
		{
			case (19) :
			{
				AIFNotifyDeath = init;
				break;
			}

			case (20) :
			{
				AIFPetLoseExperience = init;
				break;
			}

			case (23) :
			{
				AIFStartAnimation = init;
				break;
			}

			case (25) :
			{
				AIFStop = init;
				break;
			}

			case (29) :
			{
				AIFWait = init;
				break;
			}

			case (6) :
			{
				AIFDieEffect = init;
				break;
			}

			case (5) :
			{
				AIFDestroy = init;
				break;
			}

			default :
			{
				return false;
			}
		}

		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, applied to the tick delegates.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick)
	{
		switch (id)
		{
			case (19) :
			{
				ATFNotifyDeath = tick;
				break;
			}

			case (20) :
			{
				ATFPetLoseExperience = tick;
				break;
			}

			case (23) :
			{
				ATFStartAnimation = tick;
				break;
			}

			case (25) :
			{
				ATFStop = tick;
				break;
			}

			case (29) :
			{
				ATFWait = tick;
				break;
			}

			case (6) :
			{
				ATFDieEffect = tick;
				break;
			}

			case (5) :
			{
				ATFDestroy = tick;
				break;
			}

			default :
			{
				return false;
			}
		}

		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, applied to the reset delegates.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch (id)
		{
			case (19) :
			{
				ARFNotifyDeath = reset;
				break;
			}

			case (20) :
			{
				ARFPetLoseExperience = reset;
				break;
			}

			case (23) :
			{
				ARFStartAnimation = reset;
				break;
			}

			case (25) :
			{
				ARFStop = reset;
				break;
			}

			case (29) :
			{
				ARFWait = reset;
				break;
			}

			case (6) :
			{
				ARFDieEffect = reset;
				break;
			}

			case (5) :
			{
				ARFDestroy = reset;
				break;
			}

			default :
			{
				return false;
			}
		}

		return true;
	}

	// Reflect forwards by established nomenclature	
	public override void ReflectForwards (object target)
	{
		// Passes each of the seven action ids with its method-name string to the base class; a
		// null target binds nothing.
		if (target != null)
		{

			base.ReflectForwards (target, (int)ActionType.Stop, "StopAction");

			base.ReflectForwards (target, (int)ActionType.StartAnimation, "StartAnimationAction");

			base.ReflectForwards (target, (int)ActionType.Wait, "WaitAction");

			base.ReflectForwards (target, (int)ActionType.DieEffect, "DieEffectAction");

			base.ReflectForwards (target, (int)ActionType.NotifyDeath, "NotifyDeathAction");

			base.ReflectForwards (target, (int)ActionType.PetLoseExperience, "PetLoseExperienceAction");

			base.ReflectForwards (target, (int)ActionType.Destroy, "DestroyAction");
		}
	}

	// Reset all forwards
	public override void ResetForwards (object target)
	{
		// Hands all 21 delegate fields, three per action, by reference to Resources.ClearDelegate
		// along with the target.
		Resources.ClearDelegate (ref AIFStop, target);

		Resources.ClearDelegate (ref ATFStop, target);

		Resources.ClearDelegate (ref ARFStop, target);

		Resources.ClearDelegate (ref AIFStartAnimation, target);

		Resources.ClearDelegate (ref ATFStartAnimation, target);

		Resources.ClearDelegate (ref ARFStartAnimation, target);

		Resources.ClearDelegate (ref AIFWait, target);

		Resources.ClearDelegate (ref ATFWait, target);

		Resources.ClearDelegate (ref ARFWait, target);

		Resources.ClearDelegate (ref AIFDieEffect, target);

		Resources.ClearDelegate (ref ATFDieEffect, target);

		Resources.ClearDelegate (ref ARFDieEffect, target);

		Resources.ClearDelegate (ref AIFNotifyDeath, target);

		Resources.ClearDelegate (ref ATFNotifyDeath, target);

		Resources.ClearDelegate (ref ARFNotifyDeath, target);

		Resources.ClearDelegate (ref AIFPetLoseExperience, target);

		Resources.ClearDelegate (ref ATFPetLoseExperience, target);

		Resources.ClearDelegate (ref ARFPetLoseExperience, target);

		Resources.ClearDelegate (ref AIFDestroy, target);

		Resources.ClearDelegate (ref ATFDestroy, target);

		Resources.ClearDelegate (ref ARFDestroy, target);
	}

	// FSM Component methods

	BehaveResult Tick0 (Tree sender) 
	{
		// Marks the sequence as touched so that a later Reset0 actually resets the index and its
		// children.
		rst0 = true;
		SetActiveComponent (0);

		// Only the child at idx0 is ticked. Children before it have already succeeded, and their
		// state was cleared when each one reset on success.
		BehaveResult result0;

		// Tick children
		switch (idx0)
		{
		case 0:
			result0 = Tick1 (sender);
			break;

		case 1:
			result0 = Tick2 (sender);
			break;

		case 2:
			result0 = Tick3 (sender);
			break;

		case 3:
			result0 = Tick4 (sender);
			break;

		case 4:
			result0 = Tick5 (sender);
			break;

		case 5:
			result0 = Tick6 (sender);
			break;

		case 6:
			result0 = Tick7 (sender);
			break;

		// An out-of-range index is treated as a finished sequence: reset, then Success.
		default:
			Reset0 (sender);
			return BehaveResult.Success;
		}

		// Process result
		switch (result0)
		{
		case BehaveResult.Success:

			// Increment index
			idx0++;

			// Reset and return if all children ticked
			if (idx0 >= 7)
			{
				// The seventh success brings idx0 to 7. The sequence resets to index 0 and reports
				// Success to the caller.
				Reset0 (sender);
				return BehaveResult.Success;
			}

			// Tick again if synchronous child
			switch (idx0 - 1)
			{
			// Only the first two children continue in the same tick. For example, Stop succeeds,
			// idx0 becomes 1 and case 0 recurses into StartAnimation; that succeeds, idx0 becomes
			// 2 and case 1 recurses into DieEffect. When DieEffect succeeds, idx0 becomes 3, idx0
			// - 1 is 2 and the default returns Running, so NotifyDeath starts on the next Tick.
			case 0:
				return Tick0 (sender);
			case 1:
				return Tick0 (sender);
			default:
				return BehaveResult.Running;
			}

		// Any child failure resets the whole sequence, so the next tick starts again from Stop.
		case BehaveResult.Failure:
			Reset0 (sender);
			return BehaveResult.Failure;

		// Running is passed up and idx0 is left unchanged, so the same child is ticked again on
		// the next Tick.
		default:
			return BehaveResult.Running;
		}
	}

	void Reset0 (Tree sender)
	{
		// Reset0 is skipped when nothing has been ticked since the last reset, which avoids
		// ResetAgent calls to children that never ran.
		if (!rst0)
		{
			return;
		}


		// The index goes back to 0 before the children are reset, so the next tick begins at the
		// first action.
		idx0 = 0;

		// Reset recursively
		Reset1 (sender);
		// All children are reset, but each ResetN only calls the agent when its own rst flag shows
		// it was ticked.
		Reset2 (sender);
		Reset3 (sender);
		Reset4 (sender);
		Reset5 (sender);
		Reset6 (sender);
		Reset7 (sender);

		rst0 = false;
	}

	BehaveResult Tick1 (Tree sender)
	{
		// The rst flag is set before the agent is called, so a Running action is still reset if
		// the sequence is reset part-way.
		rst1 = true;
		SetActiveComponent (1);
		// Action statement

		BehaveResult result = sender.TickAgent ((int)ActionType.Stop, init1, sender, string.Empty, 0);
		// The last ticked action is recorded on the sender after the call, whatever result came
		// back.
		sender.LastTickedAction = (int)ActionType.Stop;
		// Example: a Running result sets init1 to false, so the next tick passes false and AIFStop
		// is not called again. Success or Failure sets it back to true for the next run.
		init1 = (result != BehaveResult.Running);

		// On both Success and Failure the child resets itself at once. That resets the agent's
		// action state and clears rst1 before the result is passed up.
		if (result == BehaveResult.Success)
		{
			Reset1 (sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset1 (sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset1 (Tree sender)
	{
		if (!rst1)
		{
			return;
		}

		// Besides restoring the init flag, this tells the agent to reset Stop, passing the same
		// parameters that were used for ticking.
		init1 = true;
		sender.ResetAgent ((int)ActionType.Stop, sender, string.Empty, 0);

		rst1 = false;
	}

	BehaveResult Tick2 (Tree sender)
	{
		rst2 = true;
		SetActiveComponent (2);
		// Action statement

		BehaveResult result = sender.TickAgent ((int)ActionType.StartAnimation, init2, sender, "Die", 0);
		// StartAnimation is the only action that gets a string parameter ("Die"); the same string
		// is passed on reset in Reset2.
		sender.LastTickedAction = (int)ActionType.StartAnimation;
		init2 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset2 (sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset2 (sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset2 (Tree sender)
	{
		if (!rst2)
		{
			return;
		}

		init2 = true;
		sender.ResetAgent ((int)ActionType.StartAnimation, sender, "Die", 0);

		rst2 = false;
	}

	BehaveResult Tick3 (Tree sender)
	{
		rst3 = true;
		// DieEffect is the third child. When it succeeds, Tick0 returns Running rather than
		// continuing, so the fourth child waits for the next Tick.
		SetActiveComponent (3);
		// Action statement

		BehaveResult result = sender.TickAgent ((int)ActionType.DieEffect, init3, sender, string.Empty, 0);
		sender.LastTickedAction = (int)ActionType.DieEffect;
		init3 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset3 (sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset3 (sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset3 (Tree sender)
	{
		if (!rst3)
		{
			return;
		}

		init3 = true;
		sender.ResetAgent ((int)ActionType.DieEffect, sender, string.Empty, 0);

		rst3 = false;
	}

	BehaveResult Tick4 (Tree sender)
	{
		rst4 = true;
		// From this child onward, each success ends the current Tick with Running. Ticks 4 to 7
		// therefore take at least one Tick each.
		SetActiveComponent (4);
		// Action statement

		BehaveResult result = sender.TickAgent ((int)ActionType.NotifyDeath, init4, sender, string.Empty, 0);
		sender.LastTickedAction = (int)ActionType.NotifyDeath;
		init4 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset4 (sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset4 (sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset4 (Tree sender)
	{
		if (!rst4)
		{
			return;
		}

		init4 = true;
		sender.ResetAgent ((int)ActionType.NotifyDeath, sender, string.Empty, 0);

		rst4 = false;
	}

	BehaveResult Tick5 (Tree sender)
	{
		rst5 = true;
		SetActiveComponent (5);
		// Action statement

		BehaveResult result = sender.TickAgent ((int)ActionType.PetLoseExperience, init5, sender, string.Empty, 0);
		sender.LastTickedAction = (int)ActionType.PetLoseExperience;
		init5 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset5 (sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset5 (sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset5 (Tree sender)
	{
		if (!rst5)
		{
			return;
		}

		init5 = true;
		sender.ResetAgent ((int)ActionType.PetLoseExperience, sender, string.Empty, 0);

		rst5 = false;
	}

	BehaveResult Tick6 (Tree sender)
	{
		rst6 = true;
		SetActiveComponent (6);
		// Action statement

		BehaveResult result = sender.TickAgent ((int)ActionType.Wait, init6, sender, string.Empty, 5);
		// Wait is the only action given a float parameter (5). TickAgent exposes it through
		// ActiveFloatParameter during the call, and it is passed again on reset.
		sender.LastTickedAction = (int)ActionType.Wait;
		init6 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset6 (sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset6 (sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset6 (Tree sender)
	{
		if (!rst6)
		{
			return;
		}

		init6 = true;
		sender.ResetAgent ((int)ActionType.Wait, sender, string.Empty, 5);

		rst6 = false;
	}

	BehaveResult Tick7 (Tree sender)
	{
		rst7 = true;
		SetActiveComponent (7);
		// Action statement

		BehaveResult result = sender.TickAgent ((int)ActionType.Destroy, init7, sender, string.Empty, 0);
		sender.LastTickedAction = (int)ActionType.Destroy;
		// Destroy is the last child. Its success takes idx0 to 7 in Tick0, which completes and
		// resets the whole sequence.
		init7 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset7 (sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset7 (sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset7 (Tree sender)
	{
		if (!rst7)
		{
			return;
		}

		// Clears the init flag state and resets Destroy through the sender, only if Tick7 ran
		// since the last reset.
		init7 = true;
		sender.ResetAgent ((int)ActionType.Destroy, sender, string.Empty, 0);

		rst7 = false;
	}

}

/// <summary>
/// Runs a fixed sequence of seven actions for one agent: stop, start animation with the string
/// "Die", die effect, notify death, pet lose experience, wait with float parameter 5, and destroy.
/// Tick stores the agent and data for the duration of the call and runs Tick0, which picks the
/// current step by idx0. Each step calls TickAgent on the sender tree with its action ID. TickAgent
/// routes the ID to forwarded init, tick or reset delegates bound by ReflectForwards or the
/// Set*Forward methods, or falls back to the agent's own Tick and Reset. A Running step keeps its
/// place for the next tick, a failing step resets the whole sequence, and a Reset that arrives
/// during a tick waits until the tick ends.
/// </summary>
public class BTBehaviourLibraryPetsT129 : Behave.Runtime.Tree
{
	/// <summary>
	/// Holds the float parameter only while TickAgent or ResetAgent is running; TickAgent sets it
	/// back to 0 before returning.
	/// </summary>
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only inside Tick, so Reset can tell that it was called during a tick and defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives while tickActive is true; Tick checks it after the tree finishes
	/// and runs the deferred reset then.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Keeps the init flag of the most recent TickAgent call for TickInit; TickAgent does not clear
	/// it afterwards.
	/// </summary>
	private bool init;
	/// <summary>
	/// Per action there are three delegates. The AIF delegate runs only when TickAgent gets init
	/// true, the ATF delegate replaces the agent's own Tick, and the ARF delegate replaces the
	/// agent's own Reset. A null field means the agent's method is used.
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
	private Behave.Runtime.TickForward AIFDieEffect;
	private Behave.Runtime.TickForward ATFDieEffect;
	private Behave.Runtime.ResetForward ARFDieEffect;
	private Behave.Runtime.TickForward AIFNotifyDeath;
	private Behave.Runtime.TickForward ATFNotifyDeath;
	private Behave.Runtime.ResetForward ARFNotifyDeath;
	private Behave.Runtime.TickForward AIFPetLoseExperience;
	private Behave.Runtime.TickForward ATFPetLoseExperience;
	private Behave.Runtime.ResetForward ARFPetLoseExperience;
	private Behave.Runtime.TickForward AIFDestroy;
	private Behave.Runtime.TickForward ATFDestroy;
	private Behave.Runtime.ResetForward ARFDestroy;
	/// <summary>
	/// -1 until Tick0 runs; afterwards it holds the index 0 to 7 of the component that was ticked
	/// last.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// -1 except while TickAgent or ResetAgent is dispatching an action ID.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	
	/// <summary>
	/// Puts every step in its initial state so that the first TickAgent of each step passes init
	/// true. It then initializes the runtime and the base tree with the agent. When reflectAgent is
	/// true, it binds the action delegates from the agent's own methods.
	/// </summary>
	internal BTBehaviourLibraryPetsT129(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	internal BTBehaviourLibraryPetsT129(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Only initializes the runtime. base.Init is not called and no forwards are bound, so every
	/// action falls back to the agent unless Set*Forward is called.
	/// </summary>
	internal BTBehaviourLibraryPetsT129()
	{
		Behave.Runtime.Core.Init();
	}
	
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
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
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	
	/// <summary>
	/// Fixed at 10 for this tree.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 10f;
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
	
	public override Behave.Runtime.IAgent ActiveAgent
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
		// Also copies the value into lastTicked, so LastTicked reports whichever of action or
		// decorator was set last. For example, after each step sets 25 here, LastTicked returns 25
		// until a decorator is set.
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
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
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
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
			return "SNOWMAN/Death";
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
	
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	
	/// <summary>
	/// Fixed value reported to the runtime; nothing in this class reads it.
	/// </summary>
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
	
	/// <summary>
	/// Always reports true; assigning a value has no effect.
	/// </summary>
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
	/// Also clears activeReferenceTree, and nothing in this class sets it to anything but null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs.
	/// lastTickTime is taken from the runtime clock before the tree is evaluated.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			// Runs after tickActive is cleared, so this Reset is carried out instead of being
			// deferred again.
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// A call made during a tick only sets resetRequest. Otherwise it resets the sequence with the
	/// agent and data available, then sets the last-ticked action, last-ticked decorator and
	/// context back to Unknown. Reset0 itself does nothing if no step has been ticked since the
	/// last reset.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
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
	/// Dispatches an action ID from the sequence. When init is true and the init delegate returns
	/// Running, the result is Running and the tick delegate is not called. Otherwise the tick
	/// delegate, or the agent's own Tick if no delegate is set, gives the result in the same call.
	/// For example, with id 29, init true and AIFWait returning Success, ATFWait is called and its
	/// result is returned. The init parameter is also stored in the field of the same name.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 19:
			{
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else
				{
					if (ATFNotifyDeath != null)
					{
						result = ATFNotifyDeath(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
			case 20:
			{
				if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else
				{
					if (ATFPetLoseExperience != null)
					{
						result = ATFPetLoseExperience(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
			case 23:
			{
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else
				{
					if (ATFStartAnimation != null)
					{
						result = ATFStartAnimation(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
			case 25:
			{
				if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else
				{
					if (ATFStop != null)
					{
						result = ATFStop(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
			case 29:
			{
				if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else
				{
					if (ATFWait != null)
					{
						result = ATFWait(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
			case 6:
			{
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else
				{
					if (ATFDieEffect != null)
					{
						result = ATFDieEffect(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
			case 5:
			{
				if (init && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else
				{
					if (ATFDestroy != null)
					{
						result = ATFDestroy(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
			// IDs outside the seven used by the sequence log an error and fail the calling step.
			default:
			{
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
		}
		// Clears the per-call values, but this.init keeps the last flag.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	/// <summary>
	/// Calls the action's reset delegate if one is set; otherwise it asks the agent to reset. When
	/// a delegate handles the reset, only activeID is cleared before returning. The string and
	/// float parameters keep their values until the next call.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 19:
			{
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 20:
			{
				if (ARFPetLoseExperience != null)
				{
					ARFPetLoseExperience(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 23:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 25:
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}
		// Handles the remaining three IDs. A case in the first switch that finds no delegate
		// breaks out, skips this switch because its ID has no case here, and reaches the agent
		// fallback.
		switch (id)
		{
			case 29:
			{
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 6:
			{
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 5:
			{
				if (ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}
		// Reached when the ID has no reset delegate, including unknown IDs, which do not log an
		// error here, unlike in TickAgent.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Stores the init delegate for one of the seven action IDs and returns true. Any other ID
	/// returns false and changes nothing. Passing null removes the init step, so TickAgent goes
	/// straight to the tick delegate or the agent.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 19:
			{
				AIFNotifyDeath = init;
				break;
			}
			case 20:
			{
				AIFPetLoseExperience = init;
				break;
			}
			case 23:
			{
				AIFStartAnimation = init;
				break;
			}
			case 25:
			{
				AIFStop = init;
				break;
			}
			default:
			{
				switch (id)
				{
					case 29:
					{
						AIFWait = init;
						break;
					}
					case 6:
					{
						AIFDieEffect = init;
						break;
					}
					case 5:
					{
						AIFDestroy = init;
						break;
					}
					default:
					{
						return false;
					}
				}
				break;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Same ID mapping as SetInitForward, for the delegates that replace the agent's Tick; an
	/// unknown ID returns false.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 19:
			{
				ATFNotifyDeath = tick;
				break;
			}
			case 20:
			{
				ATFPetLoseExperience = tick;
				break;
			}
			case 23:
			{
				ATFStartAnimation = tick;
				break;
			}
			case 25:
			{
				ATFStop = tick;
				break;
			}
			default:
			{
				switch (id)
				{
					case 29:
					{
						ATFWait = tick;
						break;
					}
					case 6:
					{
						ATFDieEffect = tick;
						break;
					}
					case 5:
					{
						ATFDestroy = tick;
						break;
					}
					default:
					{
						return false;
					}
				}
				break;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Same ID mapping for the delegates that replace the agent's Reset; an unknown ID returns
	/// false.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 19:
			{
				ARFNotifyDeath = reset;
				break;
			}
			case 20:
			{
				ARFPetLoseExperience = reset;
				break;
			}
			case 23:
			{
				ARFStartAnimation = reset;
				break;
			}
			case 25:
			{
				ARFStop = reset;
				break;
			}
			default:
			{
				switch (id)
				{
					case 29:
					{
						ARFWait = reset;
						break;
					}
					case 6:
					{
						ARFDieEffect = reset;
						break;
					}
					case 5:
					{
						ARFDestroy = reset;
						break;
					}
					default:
					{
						return false;
					}
				}
				break;
			}
		}
		return true;
	}
	
	/// <summary>
	/// For each action ID, passes the target to the base class with that ID and a method name to
	/// bind forwards. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 29, "WaitAction");
			base.ReflectForwards(target, 6, "DieEffectAction");
			base.ReflectForwards(target, 19, "NotifyDeathAction");
			base.ReflectForwards(target, 20, "PetLoseExperienceAction");
			base.ReflectForwards(target, 5, "DestroyAction");
		}
	}
	
	/// <summary>
	/// Passes each of the 21 delegate fields by reference, together with the target, to
	/// Resources.ClearDelegate, so that helper can change the stored delegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFPetLoseExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFPetLoseExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFPetLoseExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
	}
	/// <summary>
	/// Index of the step to run next, from 0 to 6; it is kept between ticks so that a Running step
	/// is resumed rather than restarted.
	/// </summary>
	private int idx0;
	/// <summary>
	/// True once Tick0 has run since the last Reset0; Reset0 does nothing while it is false.
	/// </summary>
	private bool rst0;
	
	/// <summary>
	/// Steps advance in order on Success, and any Failure resets the whole sequence. Only the first
	/// two steps chain within one call. With idx0 0, a Success from Tick1 makes idx0 1, and idx0 -
	/// 1 = 0 runs Tick0 again for Tick2. A Success there makes idx0 2 and runs Tick3. A Success
	/// from Tick3 makes idx0 3, which matches no case, so Running is returned and Tick4 waits for
	/// the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch (idx0)
		{
			case 0:
			{
				result = Tick1(sender);
				break;
			}
			case 1:
			{
				result = Tick2(sender);
				break;
			}
			case 2:
			{
				result = Tick3(sender);
				break;
			}
			case 3:
			{
				result = Tick4(sender);
				break;
			}
			case 4:
			{
				result = Tick5(sender);
				break;
			}
			case 5:
			{
				result = Tick6(sender);
				break;
			}
			case 6:
			{
				result = Tick7(sender);
				break;
			}
			// An idx0 outside 0 to 6 resets the sequence and reports Success.
			default:
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// After the seventh step succeeds, idx0 reaches 7, so the sequence resets and
				// reports Success.
				idx0++;
				if (idx0 >= 7)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				switch (idx0 - 1)
				{
					case 0:
					{
						return Tick0(sender);
					}
					case 1:
					{
						return Tick0(sender);
					}
				}
				break;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				// Resets every step that was ticked, so the next tick starts again at the first
				// step.
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// Reached both when a step is still Running and when a step succeeded without chaining to
		// the next one.
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Sets idx0 back to 0 and resets each step in order. Each step has its own rst flag, so
	/// ResetAgent is only called for steps ticked since their last reset.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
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
	/// True means this step's next TickAgent passes init. It is false while the step is Running, so
	/// the init delegate is not run again on later ticks.
	/// </summary>
	private bool init1 = true;
	private bool rst1;
	
	/// <summary>
	/// First step, action 25. It is dispatched through the sender passed down from Tick, and the
	/// sender's LastTickedAction is then set to 25. On Success or Failure the step resets itself,
	/// which calls ResetAgent for action 25 and restores init1 to true.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent(25, init1, sender, "", 0f);
		sender.LastTickedAction = 25;
		init1 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Does nothing unless Tick1 ran since the last reset; otherwise it restores init1 and lets the
	/// action reset with the same parameters it was ticked with.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(25, sender, "", 0f);
		rst1 = false;
	}
	private bool init2 = true;
	private bool rst2;
	
	/// <summary>
	/// Second step, action 23, called with the string parameter "Die" both when ticked and when
	/// reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = sender.TickAgent(23, init2, sender, "Die", 0f);
		sender.LastTickedAction = 23;
		init2 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Uses the same "Die" parameter as Tick2, so the reset delegate or agent sees the same value
	/// as the tick did.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(23, sender, "Die", 0f);
		rst2 = false;
	}
	private bool init3 = true;
	private bool rst3;
	
	/// <summary>
	/// Third step, action 6; it is the first step that cannot chain into the next one in the same
	/// tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent(6, init3, sender, "", 0f);
		sender.LastTickedAction = 6;
		init3 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Restores init3 and resets action 6, but only if Tick3 ran since its last reset.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(6, sender, "", 0f);
		rst3 = false;
	}
	private bool init4 = true;
	private bool rst4;
	
	/// <summary>
	/// Fourth step, action 19; it runs at the earliest on the tick after the third step succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result = sender.TickAgent(19, init4, sender, "", 0f);
		sender.LastTickedAction = 19;
		init4 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Restores init4 and resets action 19, but only if Tick4 ran since its last reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(19, sender, "", 0f);
		rst4 = false;
	}
	private bool init5 = true;
	private bool rst5;
	
	/// <summary>
	/// Fifth step, action 20, with empty string and zero float parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = sender.TickAgent(20, init5, sender, "", 0f);
		sender.LastTickedAction = 20;
		init5 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Restores init5 and resets action 20, but only if Tick5 ran since its last reset.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(20, sender, "", 0f);
		rst5 = false;
	}
	private bool init6 = true;
	private bool rst6;
	
	/// <summary>
	/// Sixth step, action 29, the only step that passes a non-zero float parameter (5); ResetAgent
	/// gets the same value.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result = sender.TickAgent(29, init6, sender, "", 5f);
		sender.LastTickedAction = 29;
		init6 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Restores init6 and resets action 29 with float parameter 5, matching Tick6.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(29, sender, "", 5f);
		rst6 = false;
	}
	private bool init7 = true;
	private bool rst7;
	
	/// <summary>
	/// Last step, action 5. Its Success moves idx0 to 7, which makes Tick0 reset the whole sequence
	/// and report Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result = sender.TickAgent(5, init7, sender, "", 0f);
		sender.LastTickedAction = 5;
		init7 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Restores init7 and resets action 5, but only if Tick7 ran since its last reset.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(5, sender, "", 0f);
		rst7 = false;
	}
}

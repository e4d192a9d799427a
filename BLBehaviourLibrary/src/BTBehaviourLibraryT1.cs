/*
 * Runs a fixed behaviour tree for one agent. Each Tick enters Tick0, a two-step sequence: the
 * first step repeats the referenced tree ref1 followed by the IsAlive action (id 15, run through
 * the sender's TickAgent), and the second step runs the referenced tree ref2. Leaf actions and one
 * decorator are named by integer ids, and TickAgent and ResetAgent send each id to a bound forward
 * delegate, else to the matching method of a BABehaviourLibrary_BehaviourImpl agent, else to the
 * agent's generic Tick or Reset. Forwards are set per id through the three Set*Forward methods,
 * bound by name through ReflectForwards and passed to Resources.ClearDelegate by ResetForwards.
 * Node progress lives in idx0, the rstN flags and init3, and the ResetN methods clear it; a Reset
 * requested during a tick waits until that tick ends.
 */
using BehaviourLibrary2 = BLBehaviourLibrary;
using Behave.Runtime;
using System;


public class BTBehaviourLibraryT1 : Tree
{
	/// <summary>
	/// TickAgent sets this for one dispatch and puts it back to 0 afterwards, so readers see the
	/// parameter only while an action runs.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data of the tick or reset in progress; Tick and Reset set both back to null before
	/// they return.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Referenced tree of the component entered last, as chosen by SetActiveComponent; null when
	/// that component is not a tree reference.
	/// </summary>
	private Tree activeReferenceTree;
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds whichever id, last action or last decorator, was assigned most recently through the
	/// LastTicked* setters.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick0 runs; Reset reads it to decide whether to defer itself through
	/// resetRequest.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Init flag of the TickAgent call in progress, exposed as TickInit; it keeps its value after
	/// the call.
	/// </summary>
	private bool init;
	/// <summary>
	/// Starts at -1 before any tick; afterwards it keeps the number of the component entered last,
	/// because nothing sets it back to -1.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Set to -1 whenever a TickAgent or ResetAgent dispatch ends.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BehaviourLibrary2.ContextType activeContext = BehaviourLibrary2.ContextType.Unknown;
	private BehaviourLibrary2.ActionType lastTickedAction = BehaviourLibrary2.ActionType.Unknown;
	private BehaviourLibrary2.DecoratorType lastTickedDecorator = BehaviourLibrary2.DecoratorType.Unknown;
	/// <summary>
	/// Each action id has three optional delegates: the AIF one runs when the action starts (init
	/// true), the ATF one runs on every tick, and the ARF one runs on reset; a null field makes the
	/// dispatch fall back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFRandomRotate;
	private TickForward ATFRandomRotate;
	private ResetForward ARFRandomRotate;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFIsAlive;
	private TickForward ATFIsAlive;
	private ResetForward ARFIsAlive;
	/// <summary>
	/// Same trio for the Duration decorator (id 37), with D-prefixed names.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	/// <summary>
	/// Index of the next child of the root sequence: 0 for Tick4, 1 for Tick2.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN is set when component N is ticked and cleared by its ResetN, so a reset acts only on
	/// components that have run since the last reset.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	/// <summary>
	/// Referenced trees ticked as components 1 and 2; they are created once and reused, so their
	/// state persists between ticks until reset.
	/// </summary>
	private BTBehaviourLibraryT3 ref1 = new BTBehaviourLibraryT3();
	private BTBehaviourLibraryT0 ref2 = new BTBehaviourLibraryT0();
	/// <summary>
	/// True when the next Tick3 begins a fresh IsAlive run; false while that action reports
	/// Running.
	/// </summary>
	private bool init3 = true;

	/// <summary>
	/// Core.Init runs before base.Init; when reflectAgent is true, forwards are bound by name to
	/// methods of agent.
	/// </summary>
	internal BTBehaviourLibraryT1(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	internal BTBehaviourLibraryT1(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// An implementation agent gets no bound forwards; with null forwards, TickAgent and ResetAgent
	/// call the implementation's methods directly whenever sender.ActiveAgent is one.
	/// </summary>
	internal BTBehaviourLibraryT1(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
	{
	}

	/// <summary>
	/// Only Core.Init runs here; base.Init and forward binding are skipped.
	/// </summary>
	internal BTBehaviourLibraryT1()
	{
		Core.Init();
	}

	public override Type LibraryActions { get { return typeof(BehaviourLibrary2.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// Any int is cast to the library's context enum as is, with no range check.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BehaviourLibrary2.ContextType)value; } }
	
	public override float Frequency { get { return 3f; } }
	
	public override int ActiveID { get { return activeID; } }
	
	public override string ActiveStringParameter { get { return activeStringParameter; } }

	public override float ActiveFloatParameter { get { return activeFloatParameter; } }

	public override IAgent ActiveAgent { get { return activeAgent; } }

	public override object ActiveData { get { return activeData; } }

	public override int LastTicked { get { return lastTicked; } }

	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked reports the more recent of the two.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BehaviourLibrary2.ActionType)value;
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
			lastTickedDecorator = (BehaviourLibrary2.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime { get { return lastTickTime; } }

	public override string Name { get { return "DECORATION/Lizard"; } }

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent { get { return activeComponent; } }

	public override bool TickInit { get { return init; } }
	
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	
	public override int DataSize { get { return 218; } }
	
	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }

	/// <summary>
	/// Always reports true; assignments are ignored.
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
	/// Components 1 and 2 are the referenced trees, so they also set ActiveReferenceTree; every
	/// other number (0, 3, 4 here) clears it.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 1:
				activeReferenceTree = ref1;
				break;
			case 2:
				activeReferenceTree = ref2;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Publishes agent, data and time only for the duration of Tick0 and clears them afterwards, so
	/// ActiveAgent is null between ticks.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		// tickActive must be false before the deferred Reset runs, or Reset would only set
		// resetRequest again and postpone itself once more.
		tickActive = false;
		
		if (resetRequest)
		{
			// The reset uses this tick's agent, sender and data, and the result computed before it
			// is still returned.
			Reset(agent, sender, data);
		}
		
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{	
		// A Reset called from inside the running tick only records the request; Tick carries it
		// out once Tick0 has returned.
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
		// These fields are written directly rather than through the setters, so lastTicked keeps
		// its last value.
		lastTickedAction = BehaviourLibrary2.ActionType.Unknown;
		lastTickedDecorator = BehaviourLibrary2.DecoratorType.Unknown;
		activeContext = BehaviourLibrary2.ContextType.Unknown;
	}

	/// <summary>
	/// Every case follows one pattern. When init is true, the init forward runs, or without one the
	/// implementation's Init method; a Failure there ends the dispatch with Failure and skips the
	/// tick step. Then the tick forward, else the implementation's Tick method, else the generic
	/// IAgent.Tick gives the result.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
			// Example: id 22 with init true, no forwards and an implementation agent calls
			// InitRandomRotateAction, and unless that fails, returns what TickRandomRotateAction
			// returns.
			case 22:
				if (init)
				{
					if (AIFRandomRotate != null)
					{
						if (AIFRandomRotate(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitRandomRotateAction(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				// Without an init forward and with an agent that is not an implementation, no init
				// step runs at all, and the generic Tick below is the only call.
				if (ATFRandomRotate != null)
				{
					result = ATFRandomRotate(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickRandomRotateAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 35:
				if (init)
				{
					if (AIFWalkRandomDir != null)
					{
						if (AIFWalkRandomDir(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 19:
				if (init)
				{
					if (AIFNotifyDeath != null)
					{
						if (AIFNotifyDeath(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFNotifyDeath != null)
				{
					result = ATFNotifyDeath(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 34:
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Id 37 is the Duration decorator; it uses the D-prefixed forwards and the
			// implementation's decorator methods, and otherwise matches the action cases.
			case 37:
				if (init)
				{
					if (DIFDuration != null)
					{
						if (DIFDuration(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 8:
				if (init)
				{
					if (AIFDieEffect != null)
					{
						if (AIFDieEffect(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFDieEffect != null)
				{
					result = ATFDieEffect(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 7:
				if (init)
				{
					if (AIFDestroy != null)
					{
						if (AIFDestroy(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFDestroy != null)
				{
					result = ATFDestroy(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 1:
				if (init)
				{
					if (AIFAdjustExperience != null)
					{
						if (AIFAdjustExperience(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFAdjustExperience != null)
				{
					result = ATFAdjustExperience(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 27:
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 29:
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 15:
				if (init)
				{
					if (AIFIsAlive != null)
					{
						if (AIFIsAlive(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
					         && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitIsAliveAction(sender) == BehaveResult.Failure))
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFIsAlive != null)
				{
					result = ATFIsAlive(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickIsAliveAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Unknown ids are logged and fail instead of throwing.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		
		// Runs on every exit from the switch, init failures included, because those leave through
		// break.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// With a reset forward bound, that forward is the only call and the method returns early, so
	/// neither the implementation's method nor sender.ActiveAgent.Reset runs, and the string and
	/// float parameters keep their values. Without a forward, the implementation's reset method, if
	/// the agent is one, is followed by the generic agent Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 22:
				if (ARFRandomRotate != null)
				{
					ARFRandomRotate(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetRandomRotateAction(sender);
				}
				break;
			case 35:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
				}
				break;
			case 19:
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
				}
				break;
			case 34:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
				}
				break;
			case 37:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
				}
				break;
			case 8:
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
				}
				break;
			case 7:
				if (ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
				}
				break;
			case 1:
				if (ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
				}
				break;
			case 27:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
				}
				break;
			case 29:
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
				}
				break;
			case 15:
				if (ARFIsAlive != null)
				{
					ARFIsAlive(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetIsAliveAction(sender);
				}
				break;
		}
		// Reached after the implementation-specific reset and also for ids no case matches, which
		// get only this generic reset.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the delegate in the init field for that id and returns true; ids this tree does not
	/// use return false and change no field. Passing null clears the forward, so TickAgent falls
	/// back to the agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 22:
				AIFRandomRotate = init;
				break;
			case 35:
				AIFWalkRandomDir = init;
				break;
			case 19:
				AIFNotifyDeath = init;
				break;
			case 34:
				AIFWait = init;
				break;
			case 37:
				DIFDuration = init;
				break;
			case 8:
				AIFDieEffect = init;
				break;
			case 7:
				AIFDestroy = init;
				break;
			case 1:
				AIFAdjustExperience = init;
				break;
			case 27:
				AIFStartAnimation = init;
				break;
			case 29:
				AIFStop = init;
				break;
			case 15:
				AIFIsAlive = init;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, writing the tick fields.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 22:
				ATFRandomRotate = tick;
				break;
			case 35:
				ATFWalkRandomDir = tick;
				break;
			case 19:
				ATFNotifyDeath = tick;
				break;
			case 34:
				ATFWait = tick;
				break;
			case 37:
				DTFDuration = tick;
				break;
			case 8:
				ATFDieEffect = tick;
				break;
			case 7:
				ATFDestroy = tick;
				break;
			case 1:
				ATFAdjustExperience = tick;
				break;
			case 27:
				ATFStartAnimation = tick;
				break;
			case 29:
				ATFStop = tick;
				break;
			case 15:
				ATFIsAlive = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping again, writing the reset fields that ResetAgent checks first.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 22:
				ARFRandomRotate = reset;
				break;
			case 35:
				ARFWalkRandomDir = reset;
				break;
			case 19:
				ARFNotifyDeath = reset;
				break;
			case 34:
				ARFWait = reset;
				break;
			case 37:
				DRFDuration = reset;
				break;
			case 8:
				ARFDieEffect = reset;
				break;
			case 7:
				ARFDestroy = reset;
				break;
			case 1:
				ARFAdjustExperience = reset;
				break;
			case 27:
				ARFStartAnimation = reset;
				break;
			case 29:
				ARFStop = reset;
				break;
			case 15:
				ARFIsAlive = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Hands each id with its method-name stem to the base ReflectForwards; a null target binds
	/// nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{	
			base.ReflectForwards(target, 29, "StopAction");
			base.ReflectForwards(target, 27, "StartAnimationAction");
			base.ReflectForwards(target, 22, "RandomRotateAction");
			base.ReflectForwards(target, 35, "WalkRandomDirAction");
			base.ReflectForwards(target, 8, "DieEffectAction");
			base.ReflectForwards(target, 19, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 34, "WaitAction");
			base.ReflectForwards(target, 7, "DestroyAction");
			base.ReflectForwards(target, 15, "IsAliveAction");
			base.ReflectForwards(target, 37, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes every forward field of the 11 ids (33 fields) by reference, together with target, to
	/// Resources.ClearDelegate, so each field can be changed in place.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFRandomRotate, target);
		Resources.ClearDelegate(ref ATFRandomRotate, target);
		Resources.ClearDelegate(ref ARFRandomRotate, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
		Resources.ClearDelegate(ref AIFIsAlive, target);
		Resources.ClearDelegate(ref ATFIsAlive, target);
		Resources.ClearDelegate(ref ARFIsAlive, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}

	/// <summary>
	/// Root sequence, with idx0 choosing the child and one child ticked per call. Success of child
	/// 0 moves idx0 to 1 and returns Running, so ref2 starts on the next Tick; success of child 1
	/// brings idx0 to 2, resets the sequence and returns Success. Any Failure resets the sequence
	/// and fails it.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marks the root as touched so that Reset0 acts.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick4(sender);
				break;
			case 1:
				result = Tick2(sender);
				break;
			// An idx0 outside 0..1 is taken as a finished sequence: reset and succeed.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to the first child and resets both children; each child reset does nothing unless
	/// that child ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset4(sender);
		Reset2(sender);
		rst0 = false;
	}

	/// <summary>
	/// Ticks ref1 with the sender's agent and data, not this tree's, and resets a finished run
	/// (Success or Failure) at once so the next tick starts it over.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		// Setting component 1 first makes ActiveReferenceTree point to ref1 while it runs.
		SetActiveComponent(1);
		BehaveResult result = ref1.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets ref1 only if it was ticked since its last reset.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		ref1.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst2 = false;
	}

	/// <summary>
	/// Runs id 15 through the sender's TickAgent, so when this tree is referenced, the sender's
	/// forwards and agent handle it. init3 passes true on the first call and after any finished
	/// run, false while the action reports Running.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(15, init3, sender, string.Empty, 0f);
		// Recorded on the sender after the call, whatever the result.
		sender.LastTickedAction = 15;
		init3 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets init3 back first so the next run starts with initialization, then lets the sender reset
	/// id 15.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(15, sender, string.Empty, 0f);
		rst3 = false;
	}

	/// <summary>
	/// Repeat loop: ref1 runs to completion, then IsAlive is checked. If IsAlive succeeds, the node
	/// resets itself and returns Running, so the next tick runs ref1 again. If IsAlive fails, the
	/// node ends with ref1's result, not IsAlive's. Example: ref1 Success, then IsAlive Failure,
	/// gives Success, which moves Tick0 on to ref2.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = Tick1(sender);
		switch (result)
		{
			case BehaveResult.Success:
				// Tick1 has already cleared rst1 on this outcome, so this call finds nothing left
				// to reset.
				Reset1(sender);
				break;
			case BehaveResult.Failure:
				Reset1(sender);
				break;
			// IsAlive is not checked while ref1 is still running.
			default:
				return result;
		}
		switch (Tick3(sender))
		{
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Running;
			case BehaveResult.Running:
				return BehaveResult.Running;
			// Reached when IsAlive fails; result still holds ref1's outcome.
			default:
				Reset4(sender);
				return result;
		}
	}

	/// <summary>
	/// Resets ref1 and the IsAlive step, each only if it ran.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		Reset1(sender);
		Reset3(sender);
		rst4 = false;
	}
}

/*
 * Runs a fixed seven-step sequence on one agent: Stop, StartAnimation with string parameter "die",
 * DieEffect, NotifyDeath, AdjustExperience, Wait with float parameter 4, then Destroy. Tick enters
 * Tick0, which uses idx0 to pick one step among Tick1 to Tick7. Each step calls sender.TickAgent,
 * which routes to a registered forward delegate, else to a BABehaviourLibrary_BehaviourImpl
 * method, else to the agent's own Tick. The rst flags record which nodes ran since their last
 * reset, and the init flags tell TickAgent when an action must initialise first. A Reset arriving
 * during a Tick is deferred until that Tick ends.
 */
#pragma warning disable 108

using Behave.Runtime;

using UnityEngine;
using System.Collections;

/// <summary>
/// Behavior [MOB/WormDeath]
/// </summary>
public class BTBehaviourLibraryT42 : Behave.Runtime.Tree {
	
	//************************************************************
	// Component/Stack/Forward data
	//************************************************************
	
	private int idx0;
	/// <summary>
	/// Set when the matching TickN runs and cleared by ResetN, so each ResetN does its work only
	/// for a node touched since its last reset; rst0 covers the whole sequence.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	/// <summary>
	/// Id of the node that last became active through SetActiveComponent: 0 for the sequence, 1 to
	/// 7 for its steps, and -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// ActiveID and the string and float parameters hold the arguments of the TickAgent or
	/// ResetAgent call in progress. They return to -1, empty and 0 when that call ends.
	/// </summary>
	private int activeID = -1;
	private float activeFloatParameter = 0;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Agent and data passed to the public Tick or Reset, held only while that call runs and set
	/// back to null afterwards.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent = null;
	private object activeData = null;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	
	private Behave.Runtime.Tree activeReferenceTree = null;
	/// <summary>
	/// Both setters also write lastTicked, so LastTicked reports whichever of action or decorator
	/// was set most recently.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Time read from Resources.Time at the start of each public Tick.
	/// </summary>
	private float lastTickTime = 0f;
	private int lastTicked = 0;
	/// <summary>
	/// True only inside the public Tick; Reset reads it to decide whether to defer.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives while tickActive is true. Tick checks it after the sequence
	/// returns and then runs the reset.
	/// </summary>
	private bool resetRequest = false;
	
	/// <summary>
	/// Copy of the init argument of the last TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init = false;
	
	#region BlockInit
	/// <summary>
	/// One flag per step; true means the next TickAgent call for that step must run the action's
	/// init handler first. They start true and return to true on each reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	#endregion
	
	// Forwards
	private Behave.Runtime.TickForward AIFStop = null;
	/// <summary>
	/// For each action, the AIF delegate is the init handler, ATF the tick handler and ARF the
	/// reset handler. A null field makes TickAgent and ResetAgent fall back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward ATFStop = null;
	private Behave.Runtime.ResetForward ARFStop = null;
	
	
	private Behave.Runtime.TickForward AIFDieEffect = null;
	private Behave.Runtime.TickForward ATFDieEffect = null;
	private Behave.Runtime.ResetForward ARFDieEffect = null;
	
	
	private Behave.Runtime.TickForward AIFNotifyDeath = null;
	private Behave.Runtime.TickForward ATFNotifyDeath = null;
	private Behave.Runtime.ResetForward ARFNotifyDeath = null;
	
	
	private Behave.Runtime.TickForward AIFAdjustExperience = null;
	private Behave.Runtime.TickForward ATFAdjustExperience = null;
	private Behave.Runtime.ResetForward ARFAdjustExperience = null;
	
	
	private Behave.Runtime.TickForward AIFWait = null;
	private Behave.Runtime.TickForward ATFWait = null;
	private Behave.Runtime.ResetForward ARFWait = null;
	
	
	private Behave.Runtime.TickForward AIFDestroy = null;
	private Behave.Runtime.TickForward ATFDestroy = null;
	private Behave.Runtime.ResetForward ARFDestroy = null;
	
	
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	
	//************************************************************
	// Constructors
	//************************************************************
	
	// Called for instance
	internal BTBehaviourLibraryT42(Behave.Runtime.IAgent agent, bool reflectAgent) {
		// Brings every active value and init flag to its starting state before the tree is bound
		// to the agent.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		
		// Core.Init runs before base.Init, so the runtime is set up before the base tree takes the
		// agent.
		Behave.Runtime.Core.Init();
		
		base.Init(agent);
		
		// With reflectAgent, the forward delegates are filled from the agent through
		// ReflectForwards. Otherwise they stay null, and TickAgent calls the
		// BABehaviourLibrary_BehaviourImpl methods directly when the agent is of that type.
		if (reflectAgent == true) {
			ReflectForwards(agent);
		}
	}
	
	// Called for instance
	internal BTBehaviourLibraryT42(Behave.Runtime.IAgent agent) : this(agent, true) {
	}
	
	// Called for behaviourAgent
	internal BTBehaviourLibraryT42(BABehaviourLibrary_BehaviourImpl agent) : this((Behave.Runtime.IAgent)agent, false) {
	}
	
	/// <summary>
	/// Only initialises the runtime; base.Init is not called and no agent is bound.
	/// </summary>
	internal BTBehaviourLibraryT42() {
		Behave.Runtime.Core.Init();
	}
	
	//************************************************************
	// Properties
	//************************************************************
	#region BehaveProperties
	/// <summary>
	/// Library Actions
	/// </summary>
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
	
	
	/// <summary>
	/// TickActive
	/// </summary>
	public override bool TickActive { get { return tickActive; } }
	
	/// <summary>
	/// Active context
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
	
	/// <summary>
	/// Tree update rate
	/// </summary>
	public override float Frequency { get { return 1; } }
	
	/// <summary>
	/// Active id
	/// </summary>
	public override int ActiveID { get { return activeID; } }
	
	/// <summary>
	/// Active string parameter
	/// </summary>
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	
	/// <summary>
	/// Active float parameter
	/// </summary>
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	
	/// <summary>
	/// Active agent
	/// </summary>
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	
	/// <summary>
	/// Active data
	/// </summary>
	public override object ActiveData { get { return activeData; } }
	
	/// <summary>
	/// Last ticked
	/// </summary>
	public override int LastTicked { get { return lastTicked; } }
	
	/// <summary>
	/// Last ticked action
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
	
	/// <summary>
	/// Last ticked decorator
	/// </summary>
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	
	/// <summary>
	/// Last time this tree was ticked
	/// </summary>
	public override float LastTickTime { get { return lastTickTime; } }
	
	/// <summary>
	/// Name
	/// </summary>
	public override string Name { get { return "MOB/WormDeath"; } }
	
	
	// Tree representation
	public override string ToString() {
		// The tree's name doubles as its text form.
		return Name;
	}
	#endregion
	#region InternalProperties
	
	/// <summary>
	/// Active component
	/// </summary>
	public override int ActiveComponent { get { return activeComponent; } }
	
	
	/// <summary>
	/// Tick init
	/// </summary>
	public override bool TickInit { get { return init; } }
	
	
	/// <summary>
	/// Active reference tree
	/// </summary>
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	
	
	/// <summary>
	/// Data Size
	/// </summary>
	public override int DataSize { get { return 71; } }
	
	
	/// <summary>
	/// Editor Debug available
	/// </summary>
	public override bool DebugAvailable { get { return false; } }
	#endregion
	#region UnityProperties
	
	/// <summary>
	/// Asset Data
	/// </summary>
	public override byte[] AssetData { get { return null; } }
	
	/// <summary>
	/// Plugged
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	
	#endregion
	
	/// <summary>
	/// Records which node is running so ActiveComponent can report it. The reference tree is set
	/// back to null each time, and nothing in this class assigns it another value.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		
		activeReferenceTree = null;
	}
	
	//************************************************************
	// Interface functions
	//************************************************************
	
	/// <summary>
	/// Tick tree
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// Marks the tick as active first, so any Reset called from inside the sequence only
		// records a request instead of resetting nodes that are still on the call stack.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		
		// Stamps the tick time before running, so handlers reading LastTickTime during the
		// sequence see this tick's time.
		lastTickTime = Behave.Runtime.Resources.Time;
		
		// The sequence's result becomes the tree's result: Running until all seven steps have
		// succeeded, and Failure as soon as one fails.
		Behave.Runtime.BehaveResult result = Tick0(sender);
		
		// Clears the per-call state before the deferred reset, so Reset runs with tickActive false
		// and is not deferred a second time.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// A reset requested during the tick runs here, after the result has been computed; the
		// value returned is still the tick's result.
		if (resetRequest == true) {
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	/// <summary>
	/// Reset tree
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// When called during a tick, the reset is only recorded; Tick performs it once the
		// sequence has returned.
		if (tickActive == true) {
			resetRequest = true;
			return;
		}
		
		resetRequest = false;
		
		activeAgent = agent;
		activeData = data;
		
		// Reset0 does nothing unless the sequence has ticked since its last reset, so calling
		// Reset twice in a row resets the nodes only once.
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		// The last-ticked markers and the context go back to Unknown whether or not Reset0 found
		// work to do.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	
	//************************************************************
	// Library calls
	//************************************************************
	
	/// <summary>
	/// TickAgent [MOB/WormDeath]
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		
		// Stores the call's id and parameters so a handler can read them back through this tree's
		// ActiveID, ActiveStringParameter and ActiveFloatParameter while it runs. They are cleared
		// after the switch.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id) {
			// Every case follows the same order. On init, the init forward runs if set, else the
			// BABehaviourLibrary_BehaviourImpl init method if the agent is that type, else
			// nothing. An init Failure ends the case with Failure, and the tick handler is not
			// called. The tick then goes to the tick forward, else the impl tick method, else the
			// agent's generic Tick. For example, with no forwards and an impl agent, the first
			// call runs InitStartAnimationAction and then TickStartAnimationAction.
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
				if (init == true) {
					if (AIFStartAnimation != null) {
						if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				} else {
					// A generic agent gets no init call, and it receives the same Tick call
					// whatever the action id is.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Destroy:
				if (init == true) {
					if (AIFDestroy != null) {
						if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFDestroy != null) {
					result = ATFDestroy(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			// Same dispatch as StartAnimation. The Wait handler can read its float parameter
			// through activeFloatParameter, which holds 4 when the call comes from Tick6.
			case (int)BLBehaviourLibrary.ActionType.Wait:
				if (init == true) {
					if (AIFWait != null) {
						if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFWait != null) {
					result = ATFWait(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Stop:
				if (init == true) {
					if (AIFStop != null) {
						if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFStop != null) {
					result = ATFStop(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
				if (init == true) {
					if (AIFDieEffect != null) {
						if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFDieEffect != null) {
					result = ATFDieEffect(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
				if (init == true) {
					if (AIFNotifyDeath != null) {
						if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFNotifyDeath != null) {
					result = ATFNotifyDeath(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
				if (init == true) {
					if (AIFAdjustExperience != null) {
						if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFAdjustExperience != null) {
					result = ATFAdjustExperience(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			// Ids outside this tree's seven actions are logged and fail. That makes the calling
			// step fail, and with it the whole sequence, which then resets.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		
		// Cleared after every call, failures included, so the values only hold a meaning during a
		// TickAgent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	
	/// <summary>
	/// ResetAgent [MOB/WormDeath]
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		// Records the id and parameters as TickAgent does, so the reset handler can read them.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id) {
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
				// With a reset forward set, the call ends here: only activeID is cleared, and the
				// agent's own Reset is not called.
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Destroy:
				if (ARFDestroy != null) {
					ARFDestroy(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Wait:
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Stop:
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
				if (ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
				if (ARFNotifyDeath != null) {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
				}
				break;
			
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
				if (ARFAdjustExperience != null) {
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
				}
				break;
		}
		
		// Reached when no reset forward is set, including after the impl reset method and for an
		// id with no case. The agent's generic Reset runs in each of these paths.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Set Library forwards
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		// Stores the init handler for one action; passing null removes it, so TickAgent falls back
		// to the agent. For an id that is not one of the seven actions, it stores nothing and
		// returns false.
		switch (id) {
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
				AIFStartAnimation = init;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Destroy:
				AIFDestroy = init;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Wait:
				AIFWait = init;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Stop:
				AIFStop = init;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
				AIFDieEffect = init;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
				AIFNotifyDeath = init;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
				AIFAdjustExperience = init;
				break;
			
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Set Library forwards
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		// Same as SetInitForward, for the handler TickAgent calls on every tick of the action.
		switch (id) {
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
				ATFStartAnimation = tick;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Destroy:
				ATFDestroy = tick;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Wait:
				ATFWait = tick;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Stop:
				ATFStop = tick;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
				ATFDieEffect = tick;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
				ATFNotifyDeath = tick;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
				ATFAdjustExperience = tick;
				break;
			
			
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Set Library forwards
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		// Same as SetInitForward, for the handler ResetAgent calls. Once set, it replaces both the
		// impl reset method and the agent's generic Reset.
		switch (id) {
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
				ARFStartAnimation = reset;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Destroy:
				ARFDestroy = reset;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Wait:
				ARFWait = reset;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.Stop:
				ARFStop = reset;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
				ARFDieEffect = reset;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
				ARFNotifyDeath = reset;
				break;
			
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
				ARFAdjustExperience = reset;
				break;
			
			
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Passes base.ReflectForwards each of the seven action ids with its name. A null target does
	/// nothing, and the forwards keep their current values.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.DieEffect, "DieEffectAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.NotifyDeath, "NotifyDeathAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.AdjustExperience, "AdjustExperienceAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Destroy, "DestroyAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction" );
		}
	}
	
	/// <summary>
	/// Hands all 21 forward fields by reference, together with the target, to
	/// Resources.ClearDelegate, which can change each field in place. The fields are grouped per
	/// action as init, tick and reset.
	/// </summary>
	public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFDieEffect, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFNotifyDeath, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAdjustExperience, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWait, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFDestroy, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
	}
	
	#region InternalContent
	
	//************************************************************
	// Tick functions
	//************************************************************
	
	// Sequence
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		// rst0 marks the sequence as touched, so Reset0 will later reset it.
		rst0 = true;
		SetActiveComponent(0);
		
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Running;
		
		// idx0 is the index of the first step that has not yet succeeded, from 0 for Stop to 6 for
		// Destroy. Only one step is ticked per call.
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
			
			case 4:
				result = Tick5(sender);
				break;
			
			case 5:
				result = Tick6(sender);
				break;
			
			case 6:
				result = Tick7(sender);
				break;
			
			// If idx0 is outside 0 to 6, the sequence resets and reports Success without ticking
			// any step.
			default:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result) {
			case Behave.Runtime.BehaveResult.Success:
				// A success moves to the next step but returns Running, so the next step waits for
				// the next tree tick. If every action succeeds at once, the first six ticks return
				// Running and the seventh returns Success. After the seventh success idx0 is 7, so
				// the sequence resets itself.
				idx0++;
				if ( idx0 >= 7 ) {
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				break;
			
			// Any failure resets every touched step and idx0, so the next tick starts again at
			// Stop.
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			
			// Running leaves idx0 unchanged, so the same step is ticked again next time.
			default:
				break;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// StartWormDeathBehaviour
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		// rst1 marks the step as touched, so Reset1 will reset it.
		rst1 = true;
		SetActiveComponent(1);
		// init1 tells TickAgent whether to run the Stop init handler on this call.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Stop, init1, sender, string.Empty, 0);
		// sender.LastTickedAction is written after TickAgent returns, so during the handler it
		// still holds the previous step's action.
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
		// Init runs on the first call and after any finished call; while the action returns
		// Running, later calls skip it. For example, the results Running, Running, Success give
		// init values of true, false, false.
		init1 = result != Behave.Runtime.BehaveResult.Running;
		
		// Reset1 runs on Success as well as Failure, so ResetAgent for Stop is called every time
		// the step finishes, and init1 becomes true again.
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// die
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// The string parameter "die" reaches the StartAnimation handlers through
		// activeStringParameter. Reset2 passes the same string.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init2, sender, "die", 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
		init2 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// DieEffect
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		// Same pattern as Tick1, for DieEffect; the step finishes only when TickAgent stops
		// returning Running.
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.DieEffect, init3, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.DieEffect;
		init3 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// NotifyDeath
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		// A Failure from NotifyDeath resets the sequence, so the next tree tick begins again at
		// Stop, not here.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.NotifyDeath, init4, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.NotifyDeath;
		init4 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// AdjustExperience
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		// Runs only after NotifyDeath has succeeded on an earlier tick, because Tick0 ticks one
		// step per call.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.AdjustExperience, init5, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.AdjustExperience;
		init5 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Wait
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		// The float parameter 4 reaches the Wait handlers through activeFloatParameter. Reset6
		// passes the same value.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init6, sender, string.Empty, 4);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
		init6 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Destroy
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		// Destroy is the last step; its Success is what makes Tick0 report Success for the whole
		// sequence.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Destroy, init7, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Destroy;
		init7 = result != Behave.Runtime.BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	#endregion InternalContent
	#region InternalBlocks
	
	//************************************************************
	// Reset functions
	//************************************************************
	
	// Sequence
	private void Reset0(Behave.Runtime.Tree sender) {
		// Skips the whole reset unless the sequence ticked since the last reset, so a repeated
		// reset calls no handlers.
		if (rst0 == false) {
			return;
		}
		
		// Returns to the first step. Each child reset below checks its own flag, so only steps
		// that ticked call ResetAgent.
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		// Cleared last, after all the children have been reset.
		rst0 = false;
	}
	
	// StartWormDeathBehaviour
	private void Reset1(Behave.Runtime.Tree sender) {
		// Guard so ResetAgent for Stop runs at most once per touch, even though both Tick1 and
		// Reset0 can reach this method.
		if (rst1 == false) {
			return;
		}
		
		// init1 is set true so the next tick of this step starts with the init handler.
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0);
		rst1 = false;
	}
	
	// die
	private void Reset2(Behave.Runtime.Tree sender) {
		// Same guard as Reset1. The parameters passed to ResetAgent match the ones Tick2 used.
		if (rst2 == false) {
			return;
		}
		
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "die", 0);
		rst2 = false;
	}
	
	// DieEffect
	private void Reset3(Behave.Runtime.Tree sender) {
		// Same guard; a DieEffect that never ticked gets no ResetAgent call.
		if (rst3 == false) {
			return;
		}
		
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.DieEffect, sender, string.Empty, 0);
		rst3 = false;
	}
	
	// NotifyDeath
	private void Reset4(Behave.Runtime.Tree sender) {
		if (rst4 == false) {
			return;
		}
		
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.NotifyDeath, sender, string.Empty, 0);
		rst4 = false;
	}
	
	// AdjustExperience
	private void Reset5(Behave.Runtime.Tree sender) {
		if (rst5 == false) {
			return;
		}
		
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.AdjustExperience, sender, string.Empty, 0);
		rst5 = false;
	}
	
	// Wait
	private void Reset6(Behave.Runtime.Tree sender) {
		// Same guard; the reset uses the same float parameter 4 as the tick.
		if (rst6 == false) {
			return;
		}
		
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 4);
		rst6 = false;
	}
	
	// Destroy
	private void Reset7(Behave.Runtime.Tree sender) {
		// Same guard. Reset7 comes last in Reset0's order, so Destroy is reset after the other
		// steps.
		if (rst7 == false) {
			return;
		}
		
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Destroy, sender, string.Empty, 0);
		rst7 = false;
	}
	#endregion InternalBlocks
}

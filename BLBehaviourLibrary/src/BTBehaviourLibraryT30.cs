/*
 * Runs a fixed behaviour tree, named "MOB/SkeletonsDeath", that steps an agent through seven
 * actions in order: Stop, StartAnimation with the string "die", DieEffect, NotifyDeath,
 * AdjustExperience, Wait with the float 4, and Destroy. Tick records the agent and data, then
 * calls Tick0. Tick0 picks one child, Tick1 to Tick7, by the index idx0. Each child calls the
 * sender tree's TickAgent with its action id. TickAgent routes that id to a registered forward
 * delegate, to the matching method on BABehaviourLibrary_BehaviourImpl, or to the generic
 * IAgent.Tick. Each init and rst flag pair tracks the state of one step, and the Reset methods
 * clear those flags and call ResetAgent, so a sequence that finishes, fails or is reset starts
 * again at Stop.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryT30 : Behave.Runtime.Tree {
	/// <summary>
	/// Index of the tree component most recently entered, set by SetActiveComponent: 0 for the
	/// sequence and 1 to 7 for its children. It stays -1 until the first tick and is not cleared
	/// after a tick.
	/// </summary>
	private int activeComponent = -1;
	private float activeFloatParameter = (float)0;
	/// <summary>
	/// Action id of the TickAgent or ResetAgent call in progress. It is -1 whenever no such call is
	/// running.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = (string)"";
	private Behave.Runtime.IAgent activeAgent = (Behave.Runtime.IAgent)null;
	private object activeData = (object)null;
	private Behave.Runtime.Tree activeReferenceTree = (Behave.Runtime.Tree)null;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private float lastTickTime = (float)0;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was written last.
	/// </summary>
	private int lastTicked = 0;
	/// <summary>
	/// True only while Tick is running Tick0. Reset reads it and postpones itself instead of
	/// resetting state that is in use.
	/// </summary>
	private bool tickActive = (bool)false;
	/// <summary>
	/// Set when Reset is called during a tick. Tick checks it afterwards and performs the postponed
	/// reset.
	/// </summary>
	private bool resetRequest = (bool)false;
	/// <summary>
	/// Init flag from the latest TickAgent call, exposed through TickInit. It is not reset after
	/// the call.
	/// </summary>
	private bool init = (bool)true;
	/// <summary>
	/// Each of the seven actions has three forward slots: AIF for init, ATF for tick and ARF for
	/// reset. A null slot makes TickAgent and ResetAgent fall back to the agent's own methods.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.TickForward ATFStop = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.ResetForward ARFStop = (Behave.Runtime.ResetForward)null;
	private Behave.Runtime.TickForward AIFDieEffect = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.TickForward ATFDieEffect = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.ResetForward ARFDieEffect = (Behave.Runtime.ResetForward)null;
	private Behave.Runtime.TickForward AIFNotifyDeath = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.TickForward ATFNotifyDeath = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.ResetForward ARFNotifyDeath = (Behave.Runtime.ResetForward)null;
	private Behave.Runtime.TickForward AIFAdjustExperience = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.TickForward ATFAdjustExperience = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.ResetForward ARFAdjustExperience = (Behave.Runtime.ResetForward)null;
	private Behave.Runtime.TickForward AIFWait = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.TickForward ATFWait = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.ResetForward ARFWait = (Behave.Runtime.ResetForward)null;
	private Behave.Runtime.TickForward AIFDestroy = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.TickForward ATFDestroy = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.ResetForward ARFDestroy = (Behave.Runtime.ResetForward)null;
	private Behave.Runtime.TickForward AIFStartAnimation = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.TickForward ATFStartAnimation = (Behave.Runtime.TickForward)null;
	private Behave.Runtime.ResetForward ARFStartAnimation = (Behave.Runtime.ResetForward)null;
	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibrary.ActionType);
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
			activeContext = ((BLBehaviourLibrary.ContextType)value);
		}
	}
	/// <summary>
	/// Constant 1, independent of any state.
	/// </summary>
	public override float Frequency {
		get {
			return (float)1;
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
	/// <summary>
	/// The setter stores the action and also copies it into lastTicked, so LastTicked then reports
	/// this action rather than an earlier decorator.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = ((BLBehaviourLibrary.ActionType)value);
			lastTicked = ((int)lastTickedAction);
		}
	}
	/// <summary>
	/// Like LastTickedAction, it also overwrites lastTicked, so the two setters share that field.
	/// </summary>
	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = ((BLBehaviourLibrary.DecoratorType)value);
			lastTicked = ((int)lastTickedDecorator);
		}
	}
	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}
	public override string Name {
		get {
			return "MOB/SkeletonsDeath";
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
	public override bool TickInit {
		get {
			return init;
		}
	}
	public override Behave.Runtime.Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}
	/// <summary>
	/// Fixed value that does not depend on any state in this class.
	/// </summary>
	public override int DataSize {
		get {
			return 71;
		}
	}
	public override bool DebugAvailable {
		get {
			return (bool)false;
		}
	}
	public override byte[] AssetData {
		get {
			return (byte[])null;
		}
	}
	/// <summary>
	/// Always reports true. The setter discards its value.
	/// </summary>
	public override bool Plugged {
		get {
			return (bool)true;
		}
		set {
		}
	}
	/// <summary>
	/// Initializes the runtime core only. No agent is bound and no forwards are reflected, so
	/// forwards must be registered through the Set*Forward methods or ReflectForwards before
	/// ticking.
	/// </summary>
	internal BTBehaviourLibraryT30() {
		Behave.Runtime.Core.Init();
	}
	internal BTBehaviourLibraryT30(Behave.Runtime.IAgent agent) : this(agent, (bool)true) {
	}
	/// <summary>
	/// Order matters: the core is initialized before base.Init binds the agent, and forwards are
	/// reflected from the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryT30(Behave.Runtime.IAgent agent,bool reflectAgent) {
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if ((bool)reflectAgent) {
			ReflectForwards((object)agent);
		}
	}
	/// <summary>
	/// Skips reflection, because TickAgent and ResetAgent already call this agent type's Init, Tick
	/// and Reset methods directly through their type checks.
	/// </summary>
	internal BTBehaviourLibraryT30(BABehaviourLibrary_BehaviourImpl agent) : this((Behave.Runtime.IAgent)agent,(bool)false) {
	}
	/// <summary>
	/// Entering a component clears the reference tree, so ActiveReferenceTree is null after any
	/// component here has been entered.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = ((Behave.Runtime.Tree)null);
	}
	/// <summary>
	/// Entry point for one tick of the whole tree. The agent and data are visible through
	/// ActiveAgent and ActiveData only for the duration of Tick0.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data) {
		tickActive = (bool)true;
		activeAgent = agent;
		activeData = data;
		// Time is sampled once per Tick, before any action runs, so every action in this tick sees
		// the same LastTickTime.
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result_10 = Tick0(sender);
		// Cleared after the tick so that no agent or data reference outlives the call.
		activeData = null;
		activeAgent = null;
		tickActive = (bool)false;
		// A Reset issued from inside Tick0, for example by an action, only set resetRequest. It
		// runs here after tickActive is false and uses the same agent, sender and data as this
		// tick. The result computed before the reset is still returned.
		if ((bool)resetRequest) {
			Reset(agent,sender,data);
		}
		return result_10;
	}
	/// <summary>
	/// While a tick is running, the call only marks a pending reset and returns. Otherwise it
	/// resets the sequence through Reset0, with the agent and data visible during that reset.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data) {
		if ((bool)tickActive) {
			resetRequest = (bool)true;
			return;
		}
		resetRequest = (bool)false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Clears the recorded action, decorator and context. lastTicked, lastTickTime and
		// activeComponent keep their values.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	/// <summary>
	/// Executes one action by id. The id, init flag and parameters are exposed through ActiveID,
	/// TickInit, ActiveStringParameter and ActiveFloatParameter while the action runs. Every id has
	/// the same resolution order, shown in detail for id 27.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id,bool init,Behave.Runtime.Tree sender,string stringParameter,float floatParameter) {
		// Starts as Success, but every known case and the default case overwrite it before the
		// switch ends.
		Behave.Runtime.BehaveResult result_37 = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			// StartAnimation. When init is true, the init forward runs if one is set; otherwise
			// the agent's InitStartAnimationAction runs, but only if the agent is
			// BABehaviourLibrary_BehaviourImpl. A Failure from init ends the case without ticking.
			// Any other init result falls through to the tick step. The tick step uses the tick
			// forward first, then the typed agent method, then the generic IAgent.Tick.
			case 27: {
				if ((bool)init) {
					if (AIFStartAnimation != null) {
						if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFStartAnimation != null) {
					result_37 = ATFStartAnimation(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result_37 = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickStartAnimationAction(sender);
					break;
				}
				// Last resort when no forward is set and the agent is not the typed
				// implementation. It assumes sender.ActiveAgent is not null.
				result_37 = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Stop action, resolved in the same order as id 27.
			case 29: {
				if ((bool)init) {
					if (AIFStop != null) {
						if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFStop != null) {
					result_37 = ATFStop(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result_37 = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickStopAction(sender);
					break;
				}
				result_37 = sender.ActiveAgent.Tick(sender);
				break;
			}
			// DieEffect action, resolved in the same order as id 27.
			case 8: {
				if ((bool)init) {
					if (AIFDieEffect != null) {
						if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFDieEffect != null) {
					result_37 = ATFDieEffect(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result_37 = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickDieEffectAction(sender);
					break;
				}
				result_37 = sender.ActiveAgent.Tick(sender);
				break;
			}
			// NotifyDeath action, resolved in the same order as id 27.
			case 19: {
				if ((bool)init) {
					if (AIFNotifyDeath != null) {
						if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFNotifyDeath != null) {
					result_37 = ATFNotifyDeath(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result_37 = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickNotifyDeathAction(sender);
					break;
				}
				result_37 = sender.ActiveAgent.Tick(sender);
				break;
			}
			// AdjustExperience action, resolved in the same order as id 27.
			case 1: {
				if ((bool)init) {
					if (AIFAdjustExperience != null) {
						if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFAdjustExperience != null) {
					result_37 = ATFAdjustExperience(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result_37 = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickAdjustExperienceAction(sender);
					break;
				}
				result_37 = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Wait action, resolved in the same order as id 27.
			case 34: {
				if ((bool)init) {
					if (AIFWait != null) {
						if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFWait != null) {
					result_37 = ATFWait(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result_37 = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWaitAction(sender);
					break;
				}
				result_37 = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Destroy action, resolved in the same order as id 27.
			case 7: {
				if ((bool)init) {
					if (AIFDestroy != null) {
						if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure) {
							result_37 = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFDestroy != null) {
					result_37 = ATFDestroy(sender);
					break;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result_37 = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickDestroyAction(sender);
					break;
				}
				result_37 = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Any id not among the seven handled ids is logged as an error and treated as Failure.
			default: {
				Behave.Runtime.Resources.LogError((string)("Tree evaluation error: Invalid ID: " + id.ToString()));
				result_37 = Behave.Runtime.BehaveResult.Failure;
				break;
			}
		}
		// Cleared on every path, including after an init Failure, because each case exits through
		// break.
		activeID = -1;
		activeStringParameter = ((string)"");
		activeFloatParameter = ((float)0);
		return result_37;
	}
	/// <summary>
	/// Runs the reset hook for one action id. A registered reset forward takes precedence and
	/// returns at once, so sender.ActiveAgent.Reset and the clearing of the string and float
	/// parameters at the end are not reached on that path.
	/// </summary>
	public override void ResetAgent(int id,Behave.Runtime.Tree sender,string stringParameter,float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 27: {
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				// Without a forward, the typed agent's reset method runs, and execution then
				// continues to the generic agent Reset below.
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetStartAnimationAction(sender);
				}
				break;
			}
			case 29: {
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetStopAction(sender);
				}
				break;
			}
			case 8: {
				if (ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetDieEffectAction(sender);
				}
				break;
			}
			case 19: {
				if (ARFNotifyDeath != null) {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetNotifyDeathAction(sender);
				}
				break;
			}
			case 1: {
				if (ARFAdjustExperience != null) {
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetAdjustExperienceAction(sender);
				}
				break;
			}
			case 34: {
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWaitAction(sender);
				}
				break;
			}
			case 7: {
				if (ARFDestroy != null) {
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetDestroyAction(sender);
				}
				break;
			}
		}
		// Reached for every id without a reset forward, including ids that match no case, because
		// the switch has no default.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = ((string)"");
		activeFloatParameter = ((float)0);
	}
	/// <summary>
	/// Stores the init forward for a known action id and returns true. Unknown ids store nothing
	/// and return false. Passing null clears the slot, which restores the agent-method fallback in
	/// TickAgent.
	/// </summary>
	public override bool SetInitForward(int id,Behave.Runtime.TickForward init) {
		switch (id) {
			case 27: {
				AIFStartAnimation = init;
				break;
			}
			case 29: {
				AIFStop = init;
				break;
			}
			case 8: {
				AIFDieEffect = init;
				break;
			}
			case 19: {
				AIFNotifyDeath = init;
				break;
			}
			case 1: {
				AIFAdjustExperience = init;
				break;
			}
			case 34: {
				AIFWait = init;
				break;
			}
			case 7: {
				AIFDestroy = init;
				break;
			}
			default: {
				return (bool)false;
			}
		}
		return (bool)true;
	}
	/// <summary>
	/// Same id mapping as SetInitForward, but for the tick slot that TickAgent consults before the
	/// agent methods.
	/// </summary>
	public override bool SetTickForward(int id,Behave.Runtime.TickForward tick) {
		switch (id) {
			case 27: {
				ATFStartAnimation = tick;
				break;
			}
			case 29: {
				ATFStop = tick;
				break;
			}
			case 8: {
				ATFDieEffect = tick;
				break;
			}
			case 19: {
				ATFNotifyDeath = tick;
				break;
			}
			case 1: {
				ATFAdjustExperience = tick;
				break;
			}
			case 34: {
				ATFWait = tick;
				break;
			}
			case 7: {
				ATFDestroy = tick;
				break;
			}
			default: {
				return (bool)false;
			}
		}
		return (bool)true;
	}
	/// <summary>
	/// Same id mapping, for the reset slot that ResetAgent consults first.
	/// </summary>
	public override bool SetResetForward(int id,Behave.Runtime.ResetForward reset) {
		switch (id) {
			case 27: {
				ARFStartAnimation = reset;
				break;
			}
			case 29: {
				ARFStop = reset;
				break;
			}
			case 8: {
				ARFDieEffect = reset;
				break;
			}
			case 19: {
				ARFNotifyDeath = reset;
				break;
			}
			case 1: {
				ARFAdjustExperience = reset;
				break;
			}
			case 34: {
				ARFWait = reset;
				break;
			}
			case 7: {
				ARFDestroy = reset;
				break;
			}
			default: {
				return (bool)false;
			}
		}
		return (bool)true;
	}
	/// <summary>
	/// Pairs each action id with its method-name suffix and passes both to the base implementation
	/// for the given target. A null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target,29,"StopAction");
			base.ReflectForwards(target,8,"DieEffectAction");
			base.ReflectForwards(target,19,"NotifyDeathAction");
			base.ReflectForwards(target,1,"AdjustExperienceAction");
			base.ReflectForwards(target,34,"WaitAction");
			base.ReflectForwards(target,7,"DestroyAction");
			base.ReflectForwards(target,27,"StartAnimationAction");
		}
	}
	/// <summary>
	/// Passes every one of the 21 forward slots by reference to Resources.ClearDelegate with
	/// target, so that call can replace the stored delegate.
	/// </summary>
	public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDieEffect,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDieEffect,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDieEffect,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFNotifyDeath,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFNotifyDeath,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFNotifyDeath,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAdjustExperience,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAdjustExperience,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAdjustExperience,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDestroy,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDestroy,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDestroy,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation,target);
	}
	/// <summary>
	/// Position of the next child to tick in the sequence, from 0 to 6. Reaching 7 means the
	/// sequence has finished.
	/// </summary>
	int idx0 = (int)0;
	/// <summary>
	/// Marks that the sequence has been ticked since its last reset. Reset0 does nothing while it
	/// is false.
	/// </summary>
	bool rst0 = (bool)false;
	/// <summary>
	/// Sequence node. It ticks only the child at idx0 on each call, and a child's Success advances
	/// the index but returns Running, so the next child waits for the next Tick. If every action
	/// succeeds immediately, the first six Ticks return Running and the seventh returns Success,
	/// then resets.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = (bool)true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result_8;
		switch (idx0) {
			case 0: {
				result_8 = Tick1(sender);
				break;
			}
			case 1: {
				result_8 = Tick2(sender);
				break;
			}
			case 2: {
				result_8 = Tick3(sender);
				break;
			}
			case 3: {
				result_8 = Tick4(sender);
				break;
			}
			case 4: {
				result_8 = Tick5(sender);
				break;
			}
			case 5: {
				result_8 = Tick6(sender);
				break;
			}
			case 6: {
				result_8 = Tick7(sender);
				break;
			}
			// An index outside 0 to 6 is treated as a finished sequence: the sequence resets and
			// reports Success.
			default: {
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		Behave.Runtime.BehaveResult result_37 = result_8;
		switch (result_37) {
			case Behave.Runtime.BehaveResult.Success: {
				idx0 = (idx0 + 1);
				// Example: after Destroy, the seventh child, succeeds, idx0 goes from 6 to 7. The
				// sequence then resets to index 0 and returns Success.
				if (7 <= idx0) {
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			// Any child failure resets the whole sequence, so the next Tick starts again at Stop.
			case Behave.Runtime.BehaveResult.Failure: {
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			// Running leaves idx0 unchanged, so the same child is ticked again on the next call.
			default: {
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets idx0 and then every child in order. Each child reset does its own work only if that
	/// child was ticked since its last reset.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if (rst0 == (bool)false) {
			return;
		}
		idx0 = (int)0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst0 = (bool)false;
	}
	/// <summary>
	/// When true, the next TickAgent call for this step passes init=true. It becomes false only
	/// while the action reports Running.
	/// </summary>
	bool init1 = (bool)true;
	bool rst1 = (bool)false;
	/// <summary>
	/// Step 1: Stop action, with an empty string and 0 as its parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = (bool)true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result_7 = sender.TickAgent(29,(bool)init1,sender,"",(float)0);
		// Recorded on the sender after the call returns, which also updates the sender's
		// LastTicked.
		sender.LastTickedAction = (int)29;
		// Example: Running gives init1 = false, so a continuing action is not initialized again.
		// Success or Failure gives true, so the next run starts with init.
		init1 = !(result_7 == Behave.Runtime.BehaveResult.Running);
		if (result_7 == Behave.Runtime.BehaveResult.Success) {
			// A finished action is reset at once, which triggers its reset hook through
			// ResetAgent.
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else if (result_7 == Behave.Runtime.BehaveResult.Failure) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// The dirty flag stops ResetAgent from being called for a step that never ran or was already
	/// reset.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) {
		if (rst1 == (bool)false) {
			return;
		}
		init1 = (bool)true;
		sender.ResetAgent((int)29,sender,"",(float)0);
		rst1 = (bool)false;
	}
	bool init2 = (bool)true;
	bool rst2 = (bool)false;
	/// <summary>
	/// Step 2: StartAnimation with the string parameter "die". TickAgent exposes that string
	/// through ActiveStringParameter while the action runs.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = (bool)true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result_7 = sender.TickAgent(27,(bool)init2,sender,"die",(float)0);
		sender.LastTickedAction = (int)27;
		init2 = !(result_7 == Behave.Runtime.BehaveResult.Running);
		if (result_7 == Behave.Runtime.BehaveResult.Success) {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else if (result_7 == Behave.Runtime.BehaveResult.Failure) {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// The reset uses the same "die" parameter as the tick.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) {
		if (rst2 == (bool)false) {
			return;
		}
		init2 = (bool)true;
		sender.ResetAgent((int)27,sender,"die",(float)0);
		rst2 = (bool)false;
	}
	bool init3 = (bool)true;
	bool rst3 = (bool)false;
	/// <summary>
	/// Step 3: DieEffect action, with no string and 0 as its parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = (bool)true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result_7 = sender.TickAgent(8,(bool)init3,sender,"",(float)0);
		sender.LastTickedAction = (int)8;
		init3 = !(result_7 == Behave.Runtime.BehaveResult.Running);
		if (result_7 == Behave.Runtime.BehaveResult.Success) {
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else if (result_7 == Behave.Runtime.BehaveResult.Failure) {
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets step 3 through ResetAgent for id 8, but only if step 3 was ticked.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender) {
		if (rst3 == (bool)false) {
			return;
		}
		init3 = (bool)true;
		sender.ResetAgent((int)8,sender,"",(float)0);
		rst3 = (bool)false;
	}
	bool init4 = (bool)true;
	bool rst4 = (bool)false;
	/// <summary>
	/// Step 4: NotifyDeath action, with no string and 0 as its parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = (bool)true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result_7 = sender.TickAgent(19,(bool)init4,sender,"",(float)0);
		sender.LastTickedAction = (int)19;
		init4 = !(result_7 == Behave.Runtime.BehaveResult.Running);
		if (result_7 == Behave.Runtime.BehaveResult.Success) {
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else if (result_7 == Behave.Runtime.BehaveResult.Failure) {
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets step 4 through ResetAgent for id 19, but only if step 4 was ticked.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender) {
		if (rst4 == (bool)false) {
			return;
		}
		init4 = (bool)true;
		sender.ResetAgent((int)19,sender,"",(float)0);
		rst4 = (bool)false;
	}
	bool init5 = (bool)true;
	bool rst5 = (bool)false;
	/// <summary>
	/// Step 5: AdjustExperience action, with no string and 0 as its parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = (bool)true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result_7 = sender.TickAgent(1,(bool)init5,sender,"",(float)0);
		sender.LastTickedAction = (int)1;
		init5 = !(result_7 == Behave.Runtime.BehaveResult.Running);
		if (result_7 == Behave.Runtime.BehaveResult.Success) {
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else if (result_7 == Behave.Runtime.BehaveResult.Failure) {
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets step 5 through ResetAgent for id 1, but only if step 5 was ticked.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender) {
		if (rst5 == (bool)false) {
			return;
		}
		init5 = (bool)true;
		sender.ResetAgent((int)1,sender,"",(float)0);
		rst5 = (bool)false;
	}
	bool init6 = (bool)true;
	bool rst6 = (bool)false;
	/// <summary>
	/// Step 6: Wait action, with float parameter 4. TickAgent exposes that value through
	/// ActiveFloatParameter while the action runs.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
		rst6 = (bool)true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result_7 = sender.TickAgent(34,(bool)init6,sender,"",(float)4);
		sender.LastTickedAction = (int)34;
		init6 = !(result_7 == Behave.Runtime.BehaveResult.Running);
		if (result_7 == Behave.Runtime.BehaveResult.Success) {
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else if (result_7 == Behave.Runtime.BehaveResult.Failure) {
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset6(Behave.Runtime.Tree sender) {
		if (rst6 == (bool)false) {
			return;
		}
		init6 = (bool)true;
		// The reset passes the same float 4 as the tick.
		sender.ResetAgent((int)34,sender,"",(float)4);
		rst6 = (bool)false;
	}
	bool init7 = (bool)true;
	bool rst7 = (bool)false;
	/// <summary>
	/// Step 7: Destroy action. Its Success makes the sequence in Tick0 reach index 7 and report
	/// Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
		rst7 = (bool)true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result_7 = sender.TickAgent(7,(bool)init7,sender,"",(float)0);
		sender.LastTickedAction = (int)7;
		init7 = !(result_7 == Behave.Runtime.BehaveResult.Running);
		if (result_7 == Behave.Runtime.BehaveResult.Success) {
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else if (result_7 == Behave.Runtime.BehaveResult.Failure) {
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets step 7 through ResetAgent for id 7, but only if step 7 was ticked.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender) {
		if (rst7 == (bool)false) {
			return;
		}
		init7 = (bool)true;
		sender.ResetAgent((int)7,sender,"",(float)0);
		rst7 = (bool)false;
	}
}

/*
 * Runs one fixed behaviour tree named "NPC/WizardWander" on top of the Behave runtime, ticked
 * through Tick and restarted through Reset. Tick12 is the root: a sequence that first runs the
 * ref13 subtree while decorator 26 allows it, then runs Tick0 while decorator 23 allows it. Tick0
 * picks by priority between an idle sequence (Stop, "IdleWithoutStaff" animation, Wait 5) and a
 * wander sequence (Walk animation, WalkRandomDir under a 1.5 Duration decorator, Stop). Each leaf
 * hands its work to the sender tree's TickAgent/ResetAgent, which call delegates bound per id by
 * ReflectForwards or Set*Forward, or else the agent's own Tick/Reset. Per-node idx, init and rst
 * fields hold progress between ticks, so a Running node resumes where it stopped.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT98 : Tree {
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// One flag per leaf or decorator node; true means the next TickAgent call for that node passes
	/// init=true, so a delegate from SetInitForward runs first. A node sets it false while it keeps
	/// returning Running, and its Reset method sets it back to true.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	/// <summary>
	/// Subtree ticked by Tick13 and reset by Reset13, always with the sender's agent and data;
	/// SetActiveComponent(13) exposes it as ActiveReferenceTree.
	/// </summary>
	private BTBehaviourLibraryNPCT94 ref13 = new BTBehaviourLibraryNPCT94();

	public override Type LibraryActions {
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}

	/// <summary>
	/// Core.Init runs before base.Init so the runtime is ready before the agent is attached; with
	/// reflectAgent false, no forwards are bound and TickAgent falls back to the agent's own Tick
	/// and Reset until Set*Forward or ReflectForwards is called.
	/// </summary>
	internal BTBehaviourLibraryNPCT98(IAgent agent, bool reflectAgent) : base() {

		Core.Init();

		base.Init( agent );
		if( reflectAgent ) {
			ReflectForwards( agent );
		}
	}

	internal BTBehaviourLibraryNPCT98(IAgent agent) : this(agent, true) {
	}

	/// <summary>
	/// Calls Core.Init only, with no agent and no forwards; ActiveAgent stays null until Tick or
	/// Reset supplies one.
	/// </summary>
	internal BTBehaviourLibraryNPCT98() : base() {

		Core.Init();

	}

	public override bool TickActive {
		get { return tickActive; }
	}

	public override int ActiveContext {
		get {
			return (int) activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}

	public override float Frequency {
		get { return 3; }
	}

	/// <summary>
	/// The active* fields hold values only for the length of one Tick, Reset, TickAgent or
	/// ResetAgent call and are set back to -1, empty, zero or null when it ends; read outside such
	/// a call, they show those cleared values.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime = 0;
	private int lastTicked = 0;
	/// <summary>
	/// True only while Tick runs; Reset checks it so that a reset asked for from inside a tick is
	/// deferred instead of clearing node state mid-traversal.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool init = false;

	/// <summary>
	/// Three delegates per action or decorator id: the IF one runs on the first tick of a node, the
	/// TF one on every tick, the RF one on reset. A null delegate makes TickAgent/ResetAgent fall
	/// back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;

	public override int ActiveID {
		get { return activeID; }
	}

	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
	}

	public override IAgent ActiveAgent {
		get { return activeAgent; }
	}

	public override object ActiveData {
		get { return activeData; }
	}

	public override int LastTicked {
		get { return lastTicked; }
	}

	public override int LastTickedAction {
		get {
			return (int) lastTickedAction;
		}
		// Sets lastTicked as well, so LastTicked reports whichever of an action or a decorator was
		// set most recently; the decorator setter does the same.
		set {
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int) lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get {
			return (int) lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int) lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get { return lastTickTime; }
	}

	public override string Name {
		get { return "NPC/WizardWander"; }
	}

	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent {
		get { return activeComponent; }
	}

	public override bool TickInit {
		get { return init; }
	}

	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}

	public override int DataSize {
		get { return 152; }
	}

	public override bool DebugAvailable {
		get { return false; }
	}

	public override byte[] AssetData {
		get { return null; }
	}

	/// <summary>
	/// The setter discards its value, so Plugged stays true.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		} set {
		}
	}

	/// <summary>
	/// Only component 13 is a reference to another tree; every other id sets ActiveReferenceTree to
	/// null so it never points at a subtree no longer running.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
			case 13:
				activeReferenceTree = ref13;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Publishes agent, data and time for the duration of the walk from Tick12, then clears agent
	/// and data before running any Reset that was asked for during the walk. The reset therefore
	/// runs after tickActive is false, and the result from before the reset is still returned.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {

		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick12( sender );
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if( resetRequest ) {
			Reset( agent, sender, data );
		}
		return result;
	}

	/// <summary>
	/// Called during a tick, it only records the request for Tick to carry out. Otherwise Reset12
	/// cascades down every node that has been ticked since its last reset, and the last-ticked and
	/// context values go back to Unknown.
	/// </summary>
	public override void Reset( IAgent agent, Tree sender, object data ) {
		if( tickActive ) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset12( sender  );
		activeData = null ;
		activeAgent = null ;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		
	}

	/// <summary>
	/// Dispatches a leaf or decorator id to its bound delegates or to the agent. On the first tick
	/// (init true), a bound init delegate runs first, and its Failure ends the call with Failure
	/// without ticking. Otherwise, the tick delegate's result, or the agent's Tick result if none
	/// is bound, is returned. Example: id 16 with init true, AIFWait returning Success and ATFWait
	/// null gives sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 13: // BLBehaviourLibraryNPC.ActionType.Stop
				if( init && AIFStop != null) {
					if(AIFStop( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if( ATFStop != null) {
						result = ATFStop( sender );
					} else {
						result = sender.ActiveAgent.Tick( sender );
					}
				} else if( ATFStop != null) {
					result = ATFStop( sender );
				} else {
					result = sender.ActiveAgent.Tick( sender );
				}
				break;
			case 12: // BLBehaviourLibraryNPC.ActionType.StartAnimation
				if( init && AIFStartAnimation != null) {
					if(AIFStartAnimation( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if( ATFStartAnimation != null) {
						result = ATFStartAnimation( sender );
					} else {
						result = sender.ActiveAgent.Tick( sender );
					}
				} else if( ATFStartAnimation != null) {
					result = ATFStartAnimation( sender );
				} else {
					result = sender.ActiveAgent.Tick( sender );
				}
				break;
			case 16: // BLBehaviourLibraryNPC.ActionType.Wait
				if( init && AIFWait != null) {
					if(AIFWait( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if( ATFWait != null) {
						result = ATFWait( sender );
					} else {
						result = sender.ActiveAgent.Tick( sender );
					}
				} else if( ATFWait != null) {
					result = ATFWait( sender );
				} else {
					result = sender.ActiveAgent.Tick( sender );
				}
				break;
			case 4: // BLBehaviourLibraryNPC.ActionType.AttackWizard
				if( init && AIFAttackWizard != null) {
					if(AIFAttackWizard( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if( ATFAttackWizard != null) {
						result = ATFAttackWizard( sender );
					} else {
						result = sender.ActiveAgent.Tick( sender );
					}
				} else if( ATFAttackWizard != null) {
					result = ATFAttackWizard( sender );
				} else {
					result = sender.ActiveAgent.Tick( sender );
				}
				break;
			case 17: // BLBehaviourLibraryNPC.ActionType.WalkRandomDir
				if( init && AIFWalkRandomDir != null) {
					if(AIFWalkRandomDir( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if( ATFWalkRandomDir != null) {
						result = ATFWalkRandomDir( sender );
					} else {
						result = sender.ActiveAgent.Tick( sender );
					}
				} else if( ATFWalkRandomDir != null) {
					result = ATFWalkRandomDir( sender );
				} else {
					result = sender.ActiveAgent.Tick( sender );
				}
				break;
			case 19: // BLBehaviourLibraryNPC.DecoratorType.Duration
				if( init && DIFDuration != null) {
					if(DIFDuration( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if( DTFDuration != null) {
						result = DTFDuration( sender );
					} else {
						result = sender.ActiveAgent.Tick( sender );
					}
				} else if( DTFDuration != null) {
					result = DTFDuration( sender );
				} else {
					result = sender.ActiveAgent.Tick( sender );
				}
				break;
			case 26: // BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth
				if( init && DIFWhileNotHealth != null) {
					if(DIFWhileNotHealth( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if( DTFWhileNotHealth != null) {
						result = DTFWhileNotHealth( sender );
					} else {
						result = sender.ActiveAgent.Tick( sender );
					}
				} else if( DTFWhileNotHealth != null) {
					result = DTFWhileNotHealth( sender );
				} else {
					result = sender.ActiveAgent.Tick( sender );
				}
				break;
			case 23: // BLBehaviourLibraryNPC.DecoratorType.WhileHealth
				if( init && DIFWhileHealth != null) {
					if(DIFWhileHealth( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if( DTFWhileHealth != null) {
						result = DTFWhileHealth( sender );
					} else {
						result = sender.ActiveAgent.Tick( sender );
					}
				} else if( DTFWhileHealth != null) {
					result = DTFWhileHealth( sender );
				} else {
					result = sender.ActiveAgent.Tick( sender );
				}
				break;
			// Ids not wired in this tree are logged and fail; the node that called TickAgent then
			// resets itself.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: "+id);
				result = BehaveResult.Failure;
				break;
		}
		// The id and parameters are cleared on every path, but this.init keeps the last init
		// value, so TickInit still reports it after the call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// Runs the bound reset delegate for the id if there is one, and otherwise the agent's Reset.
	/// An id with no case here, including unknown ids, also reaches the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 13: // BLBehaviourLibraryNPC.ActionType.Stop
				if( ARFStop != null) {
					ARFStop( sender );
					// Only activeID is cleared on this early return; the string and float
					// parameters keep the values passed in.
					activeID = -1;
					return;
				}
				break;
			case 12: // BLBehaviourLibraryNPC.ActionType.StartAnimation
				if( ARFStartAnimation != null) {
					ARFStartAnimation( sender );
					activeID = -1;
					return;
				}
				break;
			case 16: // BLBehaviourLibraryNPC.ActionType.Wait
				if( ARFWait != null) {
					ARFWait( sender );
					activeID = -1;
					return;
				}
				break;
			case 4: // BLBehaviourLibraryNPC.ActionType.AttackWizard
				if( ARFAttackWizard != null) {
					ARFAttackWizard( sender );
					activeID = -1;
					return;
				}
				break;
			case 17: // BLBehaviourLibraryNPC.ActionType.WalkRandomDir
				if( ARFWalkRandomDir != null) {
					ARFWalkRandomDir( sender );
					activeID = -1;
					return;
				}
				break;
			case 19: // BLBehaviourLibraryNPC.DecoratorType.Duration
				if( DRFDuration != null) {
					DRFDuration( sender );
					activeID = -1;
					return;
				}
				break;
			case 26: // BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth
				if( DRFWhileNotHealth != null) {
					DRFWhileNotHealth( sender );
					activeID = -1;
					return;
				}
				break;
			case 23: // BLBehaviourLibraryNPC.DecoratorType.WhileHealth
				if( DRFWhileHealth != null) {
					DRFWhileHealth( sender );
					activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Returns true when the id belongs to this tree and the delegate was stored, and false for any
	/// other id, with nothing stored. Passing null removes a binding. SetTickForward and
	/// SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id) {
			case 13: // BLBehaviourLibraryNPC.ActionType.Stop
				AIFStop = init;
				break;
			case 12: // BLBehaviourLibraryNPC.ActionType.StartAnimation
				AIFStartAnimation = init;
				break;
			case 16: // BLBehaviourLibraryNPC.ActionType.Wait
				AIFWait = init;
				break;
			case 4: // BLBehaviourLibraryNPC.ActionType.AttackWizard
				AIFAttackWizard = init;
				break;
			case 17: // BLBehaviourLibraryNPC.ActionType.WalkRandomDir
				AIFWalkRandomDir = init;
				break;
			case 19: // BLBehaviourLibraryNPC.DecoratorType.Duration
				DIFDuration = init;
				break;
			case 26: // BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth
				DIFWhileNotHealth = init;
				break;
			case 23: // BLBehaviourLibraryNPC.DecoratorType.WhileHealth
				DIFWhileHealth = init;
				break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick) {
		switch(id) {
			case 13: // BLBehaviourLibraryNPC.ActionType.Stop
				ATFStop = tick;
				break;
			case 12: // BLBehaviourLibraryNPC.ActionType.StartAnimation
				ATFStartAnimation = tick;
				break;
			case 16: // BLBehaviourLibraryNPC.ActionType.Wait
				ATFWait = tick;
				break;
			case 4: // BLBehaviourLibraryNPC.ActionType.AttackWizard
				ATFAttackWizard = tick;
				break;
			case 17: // BLBehaviourLibraryNPC.ActionType.WalkRandomDir
				ATFWalkRandomDir = tick;
				break;
			case 19: // BLBehaviourLibraryNPC.DecoratorType.Duration
				DTFDuration = tick;
				break;
			case 26: // BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth
				DTFWhileNotHealth = tick;
				break;
			case 23: // BLBehaviourLibraryNPC.DecoratorType.WhileHealth
				DTFWhileHealth = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
			case 13: // BLBehaviourLibraryNPC.ActionType.Stop
				ARFStop = reset;
				break;
			case 12: // BLBehaviourLibraryNPC.ActionType.StartAnimation
				ARFStartAnimation = reset;
				break;
			case 16: // BLBehaviourLibraryNPC.ActionType.Wait
				ARFWait = reset;
				break;
			case 4: // BLBehaviourLibraryNPC.ActionType.AttackWizard
				ARFAttackWizard = reset;
				break;
			case 17: // BLBehaviourLibraryNPC.ActionType.WalkRandomDir
				ARFWalkRandomDir = reset;
				break;
			case 19: // BLBehaviourLibraryNPC.DecoratorType.Duration
				DRFDuration = reset;
				break;
			case 26: // BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth
				DRFWhileNotHealth = reset;
				break;
			case 23: // BLBehaviourLibraryNPC.DecoratorType.WhileHealth
				DRFWhileHealth = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Binds forwards by name for each of the eight ids this tree uses: five actions and three
	/// decorators. A null target binds nothing and leaves existing delegates as they are.
	/// </summary>
	public override void ReflectForwards(object target) {
		if( target != null ) {
			ReflectForwards(target, 13, "StopAction" );
			ReflectForwards(target, 12, "StartAnimationAction" );
			ReflectForwards(target, 16, "WaitAction" );
			ReflectForwards(target, 4, "AttackWizardAction" );
			ReflectForwards(target, 17, "WalkRandomDirAction" );
			ReflectForwards(target, 19, "DurationDecorator" );
			ReflectForwards(target, 26, "WhileNotHealthDecorator" );
			ReflectForwards(target, 23, "WhileHealthDecorator" );
		}
	}

	/// <summary>
	/// Hands each of the 24 delegate fields to Resources.ClearDelegate together with target, by
	/// reference so the field itself can be changed.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
	}

	/// <summary>
	/// idx fields hold the running child of a sequence or selector; rst fields record that a node
	/// has been ticked since its last reset, so its Reset method does work only for nodes that were
	/// actually entered.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private int idx1 = 0;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private int idx5 = 0;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	private bool rst10 = false;
	private bool rst11 = false;
	private int idx12 = 0;
	private bool rst12 = false;
	private bool rst13 = false;
	/// <summary>
	/// Priority selector over two branches: Tick1 (idle) when index 1 is chosen, Tick5 (wander)
	/// when index 5 is chosen. The choice is made only while init0 is true. While the branch
	/// returns Running, init0 stays false and the same branch resumes on later ticks without asking
	/// the agent again.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		if( init0 ) {
			// The agent's answer maps to one of two branches; Unknown or any other value returns
			// Failure at once, before init0 or idx0 is changed.
			switch( (BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0,1,0,1,0,2) ) {
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
					idx0 = 5;
					break;
				case BLBehaviourLibraryNPC.PriorityType.Unknown:
				default:
					return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch(idx0) {
			case 1:
				result = Tick1( sender );
				break;
			case 5:
				result = Tick5( sender );
				break;
		}
		// Success or Failure of the branch resets the selector so the next tick chooses again;
		// Running keeps the current choice.
		switch(result) {
			case BehaveResult.Success:
				Reset0( sender );
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0( sender );
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init0 = false;
				return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Resets both branches, not only the chosen one; each child's rst guard makes this a no-op for
	/// a branch that was never ticked.
	/// </summary>
	private void Reset0(Tree sender) {
		if(!rst0) {
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		rst0 = false;
	}
	/// <summary>
	/// Sequence of Stop, StartAnimation "IdleWithoutStaff" and Wait 5, resumed at idx1. Example:
	/// tick 1, Stop succeeds, idx1 becomes 1 and Running is returned. Tick 2, the animation
	/// succeeds, idx1 becomes 2, and the recursive call runs Wait in the same tick. When Wait
	/// finally succeeds, idx1 reaches 3 and the sequence resets and succeeds.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch(idx1) {
			case 0: result = Tick2( sender ); break;
			case 1: result = Tick3( sender ); break;
			case 2: result = Tick4( sender ); break;
			default: Reset1(sender); return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				idx1++;
				if( idx1 >= 3 ) {
					Reset1(sender);
					return BehaveResult.Success;
				}
				// Only success of child 1 (the animation) carries on to the next child in the same
				// tick; success of child 0 waits for the next tick.
				switch(idx1-1) {
					case 1:
						return Tick1( sender );
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Puts the sequence back at its first child and resets all three children, each guarded by its
	/// own rst flag.
	/// </summary>
	private void Reset1(Tree sender) {
		if(!rst1) {
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst1 = false;
	}
	/// <summary>
	/// Leaf for action 13 (Stop). Every leaf here follows the same pattern: tick through the
	/// sender, record the id as last ticked action, and reset the node on Success or Failure so the
	/// next run starts with init=true.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(13, init2, sender, string.Empty, 0);
		sender.LastTickedAction = 13;
		// init2 becomes false only while the action is Running, so its init delegate runs once per
		// run of this node.
		init2 = ( result != BehaveResult.Running );
		if( result == BehaveResult.Success ) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if( result == BehaveResult.Failure ) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Only a node that was ticked gets ResetAgent. The id and parameters must match those used in
	/// Tick2, so the same delegate or agent action is reset.
	/// </summary>
	private void Reset2(Tree sender) {
		if(!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent(13, sender, string.Empty, 0f);
		rst2 = false;
	}
	/// <summary>
	/// Leaf for action 12 with string parameter "IdleWithoutStaff"; the same string is passed again
	/// in Reset3.
	/// </summary>
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(12, init3, sender, "IdleWithoutStaff", 0);
		sender.LastTickedAction = 12;
		init3 = ( result != BehaveResult.Running );
		if( result == BehaveResult.Success ) {
			Reset3(sender);
			return BehaveResult.Success;
		}
		if( result == BehaveResult.Failure ) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender) {
		if(!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(12, sender, "IdleWithoutStaff", 0f);
		rst3 = false;
	}
	/// <summary>
	/// Leaf for action 16 with float parameter 5, which is repeated in Reset4.
	/// </summary>
	private BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(16, init4, sender, string.Empty, 5);
		sender.LastTickedAction = 16;
		init4 = ( result != BehaveResult.Running );
		if( result == BehaveResult.Success ) {
			Reset4(sender);
			return BehaveResult.Success;
		}
		if( result == BehaveResult.Failure ) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset4(Tree sender) {
		if(!rst4) {
			return;
		}
		init4 = true;
		sender.ResetAgent(16, sender, string.Empty, 5f);
		rst4 = false;
	}
	/// <summary>
	/// Sequence of StartAnimation "Walk", the Duration-decorated walk (Tick7), then Stop (Tick9).
	/// Example: the animation succeeds, idx5 becomes 1, and the recursive call enters Tick7 in the
	/// same tick. When Tick7 succeeds, idx5 becomes 2 and Running is returned, so Stop runs on the
	/// next tick.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch(idx5) {
			case 0: result = Tick6( sender ); break;
			case 1: result = Tick7( sender ); break;
			case 2: result = Tick9( sender ); break;
			default: Reset5(sender); return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				idx5++;
				if( idx5 >= 3 ) {
					Reset5(sender);
					return BehaveResult.Success;
				}
				// Only success of child 0 goes straight on within the same tick.
				switch(idx5-1) {
					case 0:
						return Tick5( sender );
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset5(Tree sender) {
		if(!rst5) {
			return;
		}
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset9(sender);
		rst5 = false;
	}
	/// <summary>
	/// Leaf for action 12 with "Walk"; ticks the same action id as Tick3 with a different string
	/// parameter.
	/// </summary>
	private BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(12, init6, sender, "Walk", 0);
		sender.LastTickedAction = 12;
		init6 = ( result != BehaveResult.Running );
		if( result == BehaveResult.Success ) {
			Reset6(sender);
			return BehaveResult.Success;
		}
		if( result == BehaveResult.Failure ) {
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset6(Tree sender) {
		if(!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent(12, sender, "Walk", 0f);
		rst6 = false;
	}
	/// <summary>
	/// Decorator 19 (float 1.5) around Tick8. Decorator Success ticks the child, and the child's
	/// Success or Failure becomes the result after both are reset. Decorator Running also ticks the
	/// child but ignores its outcome. Decorator Failure resets both and reports Success, so the
	/// enclosing sequence moves on.
	/// </summary>
	private BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(19, init7, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 19;
		switch( result ) {
			case BehaveResult.Success:
				switch(Tick8( sender )) {
					case BehaveResult.Success:
						Reset7(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset7(sender);
						return BehaveResult.Failure;
					default:
						init7 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Success;
			// While the decorator is Running, a finished child is reset on its own and starts
			// again with init=true on the next tick; the decorator stays active and Running is
			// returned.
			default:
				switch(Tick8( sender )) {
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator through ResetAgent, then its child; the child's rst guard skips it if
	/// it never ran.
	/// </summary>
	private void Reset7(Tree sender) {
		if(!rst7) {
			return;
		}
		init7 = true;
		sender.ResetAgent(19, sender, string.Empty, 1.5f);
		Reset8(sender);
		rst7 = false;
	}
	/// <summary>
	/// Leaf for action 17 with float parameter 0.2, ticked only from Tick7.
	/// </summary>
	private BehaveResult Tick8(Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(17, init8, sender, string.Empty, 0.2f);
		sender.LastTickedAction = 17;
		init8 = ( result != BehaveResult.Running );
		if( result == BehaveResult.Success ) {
			Reset8(sender);
			return BehaveResult.Success;
		}
		if( result == BehaveResult.Failure ) {
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset8(Tree sender) {
		if(!rst8) {
			return;
		}
		init8 = true;
		sender.ResetAgent(17, sender, string.Empty, 0.2f);
		rst8 = false;
	}
	/// <summary>
	/// Leaf for action 13 with its own init9 and rst9, separate from Tick2, so the Stop in each
	/// sequence keeps its own run state.
	/// </summary>
	private BehaveResult Tick9(Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(13, init9, sender, string.Empty, 0);
		sender.LastTickedAction = 13;
		init9 = ( result != BehaveResult.Running );
		if( result == BehaveResult.Success ) {
			Reset9(sender);
			return BehaveResult.Success;
		}
		if( result == BehaveResult.Failure ) {
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset9(Tree sender) {
		if(!rst9) {
			return;
		}
		init9 = true;
		sender.ResetAgent(13, sender, string.Empty, 0f);
		rst9 = false;
	}
	/// <summary>
	/// Decorator 23 (float 0.99) around the priority selector Tick0. The rules are those of Tick7:
	/// decorator Failure resets both and gives Success, Success returns the selector's final
	/// result, and Running keeps ticking and restarting the selector whenever it finishes.
	/// </summary>
	private BehaveResult Tick10(Tree sender) {
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(23, init10, sender, string.Empty, 0.99f);
		sender.LastTickedDecorator = 23;
		switch( result ) {
			case BehaveResult.Success:
				switch(Tick0( sender )) {
					case BehaveResult.Success:
						Reset10(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset10(sender);
						return BehaveResult.Failure;
					default:
						init10 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Success;
			default:
				switch(Tick0( sender )) {
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset0(sender);
						break;
				}
				init10 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset10(Tree sender) {
		if(!rst10) {
			return;
		}
		init10 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.99f);
		Reset0(sender);
		rst10 = false;
	}
	/// <summary>
	/// Decorator 26 (float 0.99) around the ref13 subtree, with the same result rules as Tick7 and
	/// Tick10.
	/// </summary>
	private BehaveResult Tick11(Tree sender) {
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent(26, init11, sender, string.Empty, 0.99f);
		sender.LastTickedDecorator = 26;
		switch( result ) {
			case BehaveResult.Success:
				switch(Tick13( sender )) {
					case BehaveResult.Success:
						Reset11(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset11(sender);
						return BehaveResult.Failure;
					default:
						init11 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Success;
			default:
				switch(Tick13( sender )) {
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset13(sender);
						break;
				}
				init11 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset11(Tree sender) {
		if(!rst11) {
			return;
		}
		init11 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.99f);
		Reset13(sender);
		rst11 = false;
	}
	/// <summary>
	/// Root sequence: Tick11 first, then Tick10. Example: Tick11 succeeds, idx12 becomes 1 and
	/// Running is returned; Tick10 is ticked from the next Tick. When it succeeds, idx12 reaches 2,
	/// the tree resets and returns Success.
	/// </summary>
	private BehaveResult Tick12(Tree sender) {
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result;
		switch(idx12) {
			case 0: result = Tick11( sender ); break;
			case 1: result = Tick10( sender ); break;
			// An index past the last child counts as a finished sequence.
			default: Reset12(sender); return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				idx12++;
				if( idx12 >= 2 ) {
					Reset12(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets both root children; Reset is the only caller from outside this chain of Reset
	/// methods.
	/// </summary>
	private void Reset12(Tree sender) {
		if(!rst12) {
			return;
		}
		idx12 = 0;
		Reset11(sender);
		Reset10(sender);
		rst12 = false;
	}
	/// <summary>
	/// Ticks the referenced tree with the sender's agent and data; Success or Failure resets it
	/// before being returned, and Running leaves its state in place.
	/// </summary>
	private BehaveResult Tick13( Tree sender ) {
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = ref13.Tick( sender.ActiveAgent, sender, sender.ActiveData );
		switch(result) {
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Passes the reset to the subtree only if Tick13 ran since the last reset.
	/// </summary>
	private void Reset13(Tree sender) {
		if(!rst13) {
			return;
		}
		ref13.Reset( sender.ActiveAgent, sender, sender.ActiveData );
		rst13 = false;
	}
}

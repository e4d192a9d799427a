/// <summary>
/// Runs a fixed behaviour tree: it first ticks action id 25, then lets the agent pick one of three
/// branches, each a sequence of agent actions, the last of which ends in a random-gated sub-tree
/// held in ref16. Tick and Reset are the entry points; they keep the agent and data in fields for
/// the length of the call and walk a chain of private TickN/ResetN pairs, where N is the component
/// id recorded by SetActiveComponent. Each leaf calls the sender's TickAgent or ResetAgent with an
/// action or decorator id, and those run delegates installed through the Set...Forward methods or
/// fall back to the agent's own Tick and Reset. Progress lives in the idx, init and rst fields, so
/// a Running result resumes the same child on the next Tick, and a Reset requested mid-tick is
/// deferred until the tick ends.
/// </summary>
public class BTBehaviourLibraryPetsT63 : Behave.Runtime.Tree {
	private float activeFloatParameter;
	/// <summary>
	/// Holds the agent passed to Tick or Reset only while that call runs and is nulled afterwards,
	/// so ActiveAgent reads null between calls; activeData follows the same pattern.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently,
	/// since both setters write it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick0 is running; Reset reads it to postpone itself instead of unwinding
	/// nodes in the middle of a tick.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument of the latest TickAgent call; TickAgent does not clear it
	/// afterwards, unlike the id and the parameters.
	/// </summary>
	private bool init;
	
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward AIFJump;
	private Behave.Runtime.TickForward ATFJump;
	private Behave.Runtime.ResetForward ARFJump;
	private Behave.Runtime.TickForward AIFFly;
	private Behave.Runtime.TickForward ATFFly;
	private Behave.Runtime.ResetForward ARFFly;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFEnableBreath;
	private Behave.Runtime.TickForward ATFEnableBreath;
	private Behave.Runtime.ResetForward ARFEnableBreath;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFIfRandom;
	private Behave.Runtime.TickForward DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
    
	/// <summary>
	/// Component id of the node ticked last, set by SetActiveComponent; stays -1 until the first
	/// tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Action or decorator id being dispatched; TickAgent and ResetAgent restore it to -1 when they
	/// finish.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Position in the root sequence: 0 ticks the id-25 node, 1 ticks the selector, and any other
	/// value makes Tick0 reset and report Success.
	/// </summary>
	private int idx0;
	
	/// <summary>
	/// Each initN flag is true when node N's next TickAgent call should pass init, and each rstN
	/// flag is true once node N has ticked since its last reset, so ResetN skips nodes that never
	/// ran.
	/// </summary>
	private bool init1 = true;
	private bool rst0;
	private bool rst1;
	/// <summary>
	/// Component id of the branch the selector picked (3, 6 or 9), or 0 before a pick; kept across
	/// ticks while that branch is Running.
	/// </summary>
	private int idx2;
	
	private bool init2 = true;
	private bool rst2;
	/// <summary>
	/// Progress through the two children of sequence 3, using the same scheme as idx0.
	/// </summary>
	private int idx3;
	
	private bool init4 = true;
	private bool rst3;
	private bool rst4;
	
	private bool init5 = true;
	private bool rst5;
	private int idx6;
	
	private bool init7 = true;
	private bool rst6;
	private bool rst7;
	
	private bool init8 = true;
	private bool rst8;
	/// <summary>
	/// Progress through the six children of sequence 9, from 0 to 5.
	/// </summary>
	private int idx9;
	
	private bool init10 = true;
	private bool rst9;
	private bool rst10;
	
	private bool init11 = true;
	private bool rst11;
	
	private bool init12 = true;
	private bool rst12;
	
	private bool init13 = true;
	private bool rst13;
	
	private bool init14 = true;
	private bool rst14;
	
	private bool init15 = true;
	private bool rst15;
	/// <summary>
	/// Sub-tree ticked by node 16 and exposed through ActiveReferenceTree while that node is the
	/// active component; it is created along with this tree.
	/// </summary>
	private BTBehaviourLibraryPetsT75 ref16 = new BTBehaviourLibraryPetsT75();
	private bool rst16;
    
	/// <summary>
	/// Initialises the runtime core, binds the tree to the agent through base.Init and, when
	/// reflectAgent is true, passes the agent to ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT63(Behave.Runtime.IAgent agent, bool reflectAgent)
		:base() {
		Behave.Runtime.Core.Init();
		if(resetRequest) {
		}
		base.Init(agent);
		if(reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument form with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPetsT63(Behave.Runtime.IAgent agent)
		: this(agent, true) {
	}
	/// <summary>
	/// Runs only Core.Init; it neither calls base.Init nor calls ReflectForwards, so every forward
	/// delegate starts null.
	/// </summary>
	internal BTBehaviourLibraryPetsT63() {
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof(global::BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The setter casts any int to ContextType without a range check; Reset puts it back to
	/// Unknown.
	/// </summary>
	public override int ActiveContext { 
		get { return (int)activeContext; }
		set { activeContext = (global::BLBehaviourLibraryPets.ContextType)value; }
	}
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting the action also overwrites lastTicked, so after a decorator was recorded LastTicked
	/// reports the newer action id.
	/// </summary>
	public override int LastTickedAction { 
		get { return (int)lastTickedAction; } 
		set { 
			lastTickedAction = (global::BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator { 
		get { return (int)lastTickedDecorator; }
		set {
			lastTickedDecorator = (global::BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FLYING/DragonAttack"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree;} }
	public override int DataSize { get { return 187; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get {
		return null; } }
	/// <summary>
	/// Always reports true; assigned values are discarded.
	/// </summary>
	public override bool Plugged { get { return true; } 
		set { }
	}
	/// <summary>
	/// Records the component id and points activeReferenceTree at ref16 only for component 16;
	/// every other id sets it to null.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
			case 16: activeReferenceTree = ref16; break;
			default: activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// Entry point for one tick: agent and data are kept in fields for the walk, Tick0 ticks the
	/// tree, and the stored values are cleared before any deferred reset is served.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested during Tick0 was only flagged; it runs here now that tickActive is
		// false, with the same agent, sender and data.
		if(resetRequest) Reset(agent, sender, data);
		return r;
	}
	/// <summary>
	/// During a tick this only sets resetRequest and returns; otherwise it unwinds every node that
	/// ran since its last reset through Reset0 and returns the last-ticked and context markers to
	/// Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if(tickActive) {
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
	/// Dispatches one node's work by id. For each known id, when init is set and an init forward
	/// exists that returns Failure, the result is Failure and the tick forward is skipped;
	/// otherwise the tick forward's result is used, or, if none is installed, the sender's agent
	/// ticks itself. Example: id 23 with init true, an init forward returning Success and no tick
	/// forward ends in sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// These are action and decorator ids, not component ids: 16 here selects the Jump
		// forwards, while component 16 is the sub-tree node.
		switch(id) {
			case 10: if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure; } else if(ATFEvadeTarget != null) r = ATFEvadeTarget(sender); else r = sender.ActiveAgent.Tick(sender); break;
			case 16: if(init && AIFJump != null && AIFJump(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure; } else if(ATFJump != null) r = ATFJump(sender); else r = sender.ActiveAgent.Tick(sender); break;
			case 12: if(init && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure; } else if(ATFFly != null) r = ATFFly(sender); else r = sender.ActiveAgent.Tick(sender); break;
			case 29: if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure; } else if(ATFWait != null) r = ATFWait(sender); else r = sender.ActiveAgent.Tick(sender); break;
			case 9: if(init && AIFEnableBreath != null && AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure; } else if(ATFEnableBreath != null) r = ATFEnableBreath(sender); else r = sender.ActiveAgent.Tick(sender); break;
			case 32: if(init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure; } else if(DTFDuration != null) r = DTFDuration(sender); else r = sender.ActiveAgent.Tick(sender); break;
			case 25: if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure; } else if(ATFStop != null) r = ATFStop(sender); else r = sender.ActiveAgent.Tick(sender); break;
			case 23: if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure; } else if(ATFStartAnimation != null) r = ATFStartAnimation(sender); else r = sender.ActiveAgent.Tick(sender); break;
			case 1: if(init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure; } else if(ATFAttack != null) r = ATFAttack(sender); else r = sender.ActiveAgent.Tick(sender); break;
			case 38: if(init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure; } else if(DTFIfRandom != null) r = DTFIfRandom(sender); else r = sender.ActiveAgent.Tick(sender); break;
			// An id with no case logs the id and fails the node instead of throwing.
			default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); r = Behave.Runtime.BehaveResult.Failure; break;
		}
		// The id and parameters are visible through ActiveID, ActiveStringParameter and
		// ActiveFloatParameter only while the forward or agent runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return r;
	}
	/// <summary>
	/// Resets one node's action or decorator: an installed reset forward handles it alone and
	/// returns early with only activeID cleared; otherwise, unknown ids included, the sender's
	/// agent receives Reset and all three parameters are cleared.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 10: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case 16: if(ARFJump != null) { ARFJump(sender); activeID = -1; return; } break;
			case 12: if(ARFFly != null) { ARFFly(sender); activeID = -1; return; } break;
			case 29: if(ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
			case 9: if(ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; } break;
			case 32: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			case 25: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case 23: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case 1: if(ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
			case 38: if(DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	/// <summary>
	/// Installs or replaces the init forward for one id and returns true; an id outside the ten
	/// handled ones changes nothing and returns false. Passing null removes the forward, restoring
	/// the agent fallback in TickAgent.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch(id) {
			case 10: AIFEvadeTarget = init; break;
			case 16: AIFJump = init; break;
			case 12: AIFFly = init; break;
			case 29: AIFWait = init; break;
			case 9: AIFEnableBreath = init; break;
			case 32: DIFDuration = init; break;
			case 25: AIFStop = init; break;
			case 23: AIFStartAnimation = init; break;
			case 1: AIFAttack = init; break;
			case 38: DIFIfRandom = init; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping as SetInitForward, for the forward run on every tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch(id) {
			case 10: ATFEvadeTarget = tick; break;
			case 16: ATFJump = tick; break;
			case 12: ATFFly = tick; break;
			case 29: ATFWait = tick; break;
			case 9: ATFEnableBreath = tick; break;
			case 32: DTFDuration = tick; break;
			case 25: ATFStop = tick; break;
			case 23: ATFStartAnimation = tick; break;
			case 1: ATFAttack = tick; break;
			case 38: DTFIfRandom = tick; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping again, for the forwards that ResetAgent calls.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch(id) {
			case 10: ARFEvadeTarget = reset; break;
			case 16: ARFJump = reset; break;
			case 12: ARFFly = reset; break;
			case 29: ARFWait = reset; break;
			case 9: ARFEnableBreath = reset; break;
			case 32: DRFDuration = reset; break;
			case 25: ARFStop = reset; break;
			case 23: ARFStartAnimation = reset; break;
			case 1: ARFAttack = reset; break;
			case 38: DRFIfRandom = reset; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Does nothing for a null target; otherwise hands each of the ten ids, paired with its name
	/// string, to the base class overload, once per id.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target == null) return;
		ReflectForwards(target, 25, "StopAction");
		ReflectForwards(target, 23, "StartAnimationAction");
		ReflectForwards(target, 10, "EvadeTargetAction");
		ReflectForwards(target, 16, "JumpAction");
		ReflectForwards(target, 12, "FlyAction");
		ReflectForwards(target, 29, "WaitAction");
		ReflectForwards(target, 1, "AttackAction");
		ReflectForwards(target, 9, "EnableBreathAction");
		ReflectForwards(target, 32, "DurationDecorator");
		ReflectForwards(target, 38, "IfRandomDecorator");
	}
	/// <summary>
	/// Passes each of the thirty forward fields by reference, together with target, to
	/// Resources.ClearDelegate, covering the init, tick and reset forwards of all ten ids.
	/// </summary>
	public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
	}
	/// <summary>
	/// Root sequence: ticks the id-25 node, then the priority selector. A Failure at either step
	/// resets and fails; Running leaves idx0 in place so the same child resumes next tick; a
	/// success of the second child makes idx0 reach 2, so the sequence resets and reports Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult r;
		switch(idx0) {
			case 0: r = Tick1(sender); break;
			case 1: r = Tick2(sender); break;
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if(idx0 < 2) {
					// Trace: child 0 succeeds, idx0 becomes 1, idx0-1 is 0, so Tick0 recurses and
					// ticks the selector in the same tick.
					switch(idx0-1) {
						case 0: return Tick0(sender);
						default: return Behave.Runtime.BehaveResult.Running;
					}
				} else {
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Guarded by rst0 so a reset with nothing ticked does nothing; it rewinds idx0 and resets both
	/// children before clearing the flag.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if(!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	/// <summary>
	/// Leaf for action 25 with no parameters. init1 becomes false while the action reports Running,
	/// so only its first tick passes init; a finished result resets the node, which sets init1 back
	/// to true and sends ResetAgent.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		var r = sender.TickAgent(25, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 25;
		init1 = r != Behave.Runtime.BehaveResult.Running;
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Only sends ResetAgent if the leaf ticked since its last reset, so actions that never started
	/// get no reset call.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) {
		if(!rst1)
			return;
		init1 = true;
		sender.ResetAgent(25, sender, string.Empty, 0f);
		rst1 = false;
	}
	/// <summary>
	/// Priority selector: on its first tick it asks the agent to rank three options and maps
	/// PriorityOutput1, 2 and 3 to branches 3, 6 and 9; any other answer fails without ticking a
	/// branch. While the chosen branch is Running init2 stays false, so that branch resumes without
	/// asking again; a finished branch resets the selector and its result is passed up.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		if(init2) {
			// The int array is handed to SelectTopPriority as written; how it is read is up to the
			// agent.
			switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 2, 0, 1, 2})) {
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx2 = 3; break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx2 = 6; break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput3: idx2 = 9; break;
				case BLBehaviourLibraryPets.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Failure;
			}
		}
		Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Failure;
		switch(idx2) {
			case 3: r = Tick3(sender); break;
			case 6: r = Tick6(sender); break;
			case 9: r = Tick9(sender); break;
		}
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				init2 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets all three branches, not only the chosen one; each branch's own rst flag keeps
	/// untouched ones from doing anything.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) {
		if(!rst2)
			return;
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset6(sender);
		Reset9(sender);
		rst2 = false;
	}
	/// <summary>
	/// Two-step sequence: action 23 with "Attack1", then action 1. A success of the first child
	/// makes the method recurse so action 1 starts in the same tick; a success of the second ends
	/// the sequence with Success and a reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult r;
		switch(idx3) {
			case 0: r = Tick4(sender); break;
			case 1: r = Tick5(sender); break;
			default: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				idx3++;
				if(idx3 < 2) {
					switch(idx3-1) {
						case 0: return Tick3(sender);
						case 1: return Tick3(sender);
						default: return Behave.Runtime.BehaveResult.Running;
					}
				} else {
					Reset3(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds idx3 and resets both leaves; guarded by rst3.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender) {
		if(!rst3)
			return;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		rst3 = false;
	}
	/// <summary>
	/// Leaf for action 23 with string parameter "Attack1"; the same string is sent again on reset
	/// so the forward or agent sees matching parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		var r = sender.TickAgent(23, init4, sender, "Attack1", 0f);
		sender.LastTickedAction = 23;
		init4 = r != Behave.Runtime.BehaveResult.Running;
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset4(Behave.Runtime.Tree sender) {
		if(!rst4)
			return;
		init4 = true;
		sender.ResetAgent(23, sender, "Attack1", 0f);
		rst4 = false;
	}
	/// <summary>
	/// Leaf for action 1 with no parameters, following the same init and reset pattern as the other
	/// leaves.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		var r = sender.TickAgent(1, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
		init5 = r != Behave.Runtime.BehaveResult.Running;
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset5(Behave.Runtime.Tree sender) {
		if(!rst5)
			return;
		init5 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f);
		rst5 = false;
	}
	/// <summary>
	/// Same shape as sequence 3, with "Attack2" as the action-23 parameter.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult r;
		switch(idx6) {
			case 0: r = Tick7(sender); break;
			case 1: r = Tick8(sender); break;
			default: Reset6(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				idx6++;
				if(idx6 < 2) {
					switch(idx6-1) {
						case 0: return Tick6(sender);
						case 1: return Tick6(sender);
						default: return Behave.Runtime.BehaveResult.Running;
					}
				} else {
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset6(Behave.Runtime.Tree sender) {
		if(!rst6)
			return;
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}
	/// <summary>
	/// Leaf for action 23 with "Attack2", sent on both tick and reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		var r = sender.TickAgent(23, init7, sender, "Attack2", 0f);
		sender.LastTickedAction = 23;
		init7 = r != Behave.Runtime.BehaveResult.Running;
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset7(Behave.Runtime.Tree sender) {
		if(!rst7)
			return;
		init7 = true;
		sender.ResetAgent(23, sender, "Attack2", 0f);
		rst7 = false;
	}
	/// <summary>
	/// Leaf for action 1 in the second branch; its init8 and rst8 flags are separate from those of
	/// the action-1 leaves in the other branches.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		var r = sender.TickAgent(1, init8, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
		init8 = r != Behave.Runtime.BehaveResult.Running;
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset8(Behave.Runtime.Tree sender) {
		if(!rst8)
			return;
		init8 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f);
		rst8 = false;
	}
	/// <summary>
	/// Six-step sequence of the third branch. Successes at steps 0 to 3 recurse so the next step
	/// starts in the same tick, but a success of step 4 returns Running, so step 5 begins on the
	/// following tick. Success of step 5 finishes the sequence; any Failure resets it and fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult r;
		switch(idx9) {
			case 0: r = Tick10(sender); break;
			case 1: r = Tick11(sender); break;
			case 2: r = Tick12(sender); break;
			case 3: r = Tick13(sender); break;
			case 4: r = Tick14(sender); break;
			case 5: r = Tick15(sender); break;
			default: Reset9(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				idx9++;
				if(idx9 < 6) {
					// Trace: step 4 succeeds, idx9 becomes 5, idx9-1 is 4, which has no case, so
					// Running is returned with idx9 already at 5.
					switch(idx9-1) {
						case 0: return Tick9(sender);
						case 1: return Tick9(sender);
						case 2: return Tick9(sender);
						case 3: return Tick9(sender);
						default: return Behave.Runtime.BehaveResult.Running;
					}
				} else {
					Reset9(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset9(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds to step 0 and resets all six children; each child's rst flag limits the ResetAgent
	/// calls to steps that actually ran.
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender) {
		if(!rst9)
			return;
		idx9 = 0;
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		rst9 = false;
	}
	/// <summary>
	/// Leaf for action 23 with "Breath fire", sent on both tick and reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
		rst10 = true;
		SetActiveComponent(10);
		var r = sender.TickAgent(23, init10, sender, "Breath fire", 0f);
		sender.LastTickedAction = 23;
		init10 = r != Behave.Runtime.BehaveResult.Running;
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset10(Behave.Runtime.Tree sender) {
		if(!rst10)
			return;
		init10 = true;
		sender.ResetAgent(23, sender, "Breath fire", 0f);
		rst10 = false;
	}
	/// <summary>
	/// Leaf for action 29 with float parameter 0.1, passed unchanged to the forward or agent.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
		rst11 = true;
		SetActiveComponent(11);
		var r = sender.TickAgent(29, init11, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 29;
		init11 = r != Behave.Runtime.BehaveResult.Running;
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset11(Behave.Runtime.Tree sender) {
		if(!rst11)
			return;
		init11 = true;
		sender.ResetAgent(29, sender, string.Empty, 0.1f);
		rst11 = false;
	}
	/// <summary>
	/// Leaf for action 9 with the string "True", passed as text rather than as a bool.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
		rst12 = true;
		SetActiveComponent(12);
		var r = sender.TickAgent(9, init12, sender, "True", 0f);
		sender.LastTickedAction = 9;
		init12 = r != Behave.Runtime.BehaveResult.Running;
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset12(Behave.Runtime.Tree sender) {
		if(!rst12)
			return;
		init12 = true;
		sender.ResetAgent(9, sender, "True", 0f);
		rst12 = false;
	}
	/// <summary>
	/// Leaf for action 1 inside the six-step sequence, with its own init13 and rst13 flags.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
		rst13 = true;
		SetActiveComponent(13);
		var r = sender.TickAgent(1, init13, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
		init13 = r != Behave.Runtime.BehaveResult.Running;
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset13(Behave.Runtime.Tree sender) {
		if(!rst13)
			return;
		init13 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f);
		rst13 = false;
	}
	/// <summary>
	/// Leaf for action 29 again, now with 1 as the float parameter; its flags are separate from
	/// those of the 0.1 leaf.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
		rst14 = true;
		SetActiveComponent(14);
		var r = sender.TickAgent(29, init14, sender, string.Empty, 1f);
		sender.LastTickedAction = 29;
		init14 = r != Behave.Runtime.BehaveResult.Running;
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset14(Behave.Runtime.Tree sender) {
		if(!rst14)
			return;
		init14 = true;
		sender.ResetAgent(29, sender, string.Empty, 1f);
		rst14 = false;
	}
	/// <summary>
	/// Decorator node for id 38 with 0.5 as its parameter, wrapping sub-tree node 16. Unlike the
	/// leaves it records LastTickedDecorator and keeps init15 true until a tick returns Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
		rst15 = true;
		SetActiveComponent(15);
		var r = sender.TickAgent(38, init15, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 38;
		switch(r) {
			// Success from the decorator lets the sub-tree tick; the sub-tree's Success or Failure
			// resets this node and becomes the result.
			case Behave.Runtime.BehaveResult.Success: 
				switch(Tick16(sender)) {
					case Behave.Runtime.BehaveResult.Success:
						Reset15(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset15(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init15 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			// Failure of the decorator skips the sub-tree and is reported as Success, so the
			// enclosing sequence still completes.
			case Behave.Runtime.BehaveResult.Failure:
				Reset15(sender);
				return Behave.Runtime.BehaveResult.Success;
			// While the decorator itself reports Running the sub-tree is still ticked; if the
			// sub-tree finishes it is reset so it starts afresh next time, and the node stays
			// Running.
			default:
				switch(Tick16(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset16(sender);
						break;
				}
				init15 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets init15 back to true, sends ResetAgent for id 38 with the same 0.5 parameter and resets
	/// the sub-tree node, all guarded by rst15.
	/// </summary>
	private void Reset15(Behave.Runtime.Tree sender) {
		if(!rst15)
			return;
		init15 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.5f);
		Reset16(sender);
		rst15 = false;
	}
	/// <summary>
	/// Ticks ref16 with the sender's active agent and data and passes its result up unchanged,
	/// resetting the sub-tree on Success or Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
		rst16 = true;
		SetActiveComponent(16);
		Behave.Runtime.BehaveResult r = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(r) {
			case Behave.Runtime.BehaveResult.Success:
				Reset16(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset16(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ref16 with the same sender-derived agent and data; skipped unless node 16 ticked
	/// since its last reset.
	/// </summary>
	private void Reset16(Behave.Runtime.Tree sender) {
		if(!rst16)
			return;
		ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst16 = false;
	}
}

/*
 * Runs a three-step sequence for one agent. It starts an animation with the string parameter
 * "Move", then runs a seek action with the float parameter 2, then ticks a nested tree instance
 * and passes its result up. Tick holds the agent and data while Tick0 resumes the sequence at
 * idx0. Each action leaf calls back into the sender's TickAgent, which looks up an init or tick
 * forward delegate by action or decorator ID and falls back to the agent's own Tick when none is
 * set. Reset calls that arrive during a tick are deferred until Tick finishes, and forward
 * delegates are bound through the Set*Forward methods or by reflection on the agent.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT12 : Tree
{
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override Boolean TickActive { get { return this.tickActive; } }
	/// <summary>
	/// The context is stored as a ContextType and cast in both directions; Reset always puts it
	/// back to Unknown.
	/// </summary>
	public override Int32 ActiveContext { get { return (Int32)this.activeContext; } set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	/** Recommended behaviour tree tick frequency [Hz] */
	public override Single Frequency { get { return 3; } }
	public override Int32 ActiveID { get { return this.activeID; } }
	public override String ActiveStringParameter { get { return this.activeStringParameter; } }
	public override Single ActiveFloatParameter { get { return this.activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return this.activeAgent; } }
	public override Object ActiveData { get { return this.activeData; } }
	public override Int32 LastTicked { get { return this.lastTicked; } }
	/// <summary>
	/// Setting this also copies the same numeric value into lastTicked, so LastTicked reports
	/// whichever of action or decorator was set most recently.
	/// </summary>
	public override Int32 LastTickedAction { get { return (Int32)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (Int32)this.lastTickedAction; } }
	public override Int32 LastTickedDecorator { get { return (Int32)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (Int32)this.lastTickedDecorator; } }
	/** The time when this behaviour tree was last ticked */
	public override Single LastTickTime { get { return this.lastTickTime; } }
	/** Name of this behaviour tree */
	public override string Name { get { return "BASILISK/BasiliskChaseEnemy";} }
	public override String ToString() { return this.Name; }
	/// <summary>
	/// Stays -1 until the first Tick; SetActiveComponent then records the position being evaluated:
	/// 0 for the sequence itself and 1 to 3 for its children.
	/// </summary>
	private Int32 activeComponent = -1;
	public override Int32 ActiveComponent { get { return this.activeComponent; } }
	public override Boolean TickInit { get { return this.init; } }
	public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
	public override Int32 DataSize { get { return 215; } }
	public override Boolean DebugAvailable { get { return false; } }
	public override Byte[] AssetData { get { return null; } }

	// Properties
	private Single activeFloatParameter;
	private IAgent activeAgent;
	private Object activeData;
	private Tree activeReferenceTree;
	private Single lastTickTime;
	private Int32 lastTicked;
	/// <summary>
	/// -1 means no agent call is in progress; TickAgent and ResetAgent set it for the length of one
	/// call and put -1 back before returning.
	/// </summary>
	private Int32 activeID = -1;
	private String activeStringParameter = String.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private Boolean tickActive;
	/// <summary>
	/// Set by Reset when it is called while tickActive is true; Tick checks it after evaluation
	/// unwinds and performs the reset at that point.
	/// </summary>
	private Boolean resetRequest;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Holds the init flag from the latest TickAgent call and is exposed through TickInit; unlike
	/// activeID it is left as is when the call returns.
	/// </summary>
	private Boolean init;

	/// <summary>
	/// This tree must be plugged into another tree or agent
	/// </summary>
	/// <returns>plugged</returns>
	public override Boolean Plugged { get { return true; } set {} }

	// Reference forwards
	private TickForward AIFStop;
	/// <summary>
	/// Each action or decorator has three slots: TickAgent uses the AIF/DIF slot only on a node's
	/// first tick, uses the ATF/DTF slot on every tick, and ResetAgent uses the ARF/DRF slot. A
	/// null slot falls back to the agent's own Tick or Reset.
	/// </summary>
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;

	// Referencing references to sub-Trees
	private Boolean init1 = true;
	/// <summary>
	/// True while a leaf is about to start; Tick1 and Tick2 set their flag false while the agent
	/// returns Running and true once it finishes, so the init forward runs only at the start of
	/// each run.
	/// </summary>
	private Boolean init2 = true;
	/// <summary>
	/// Created together with this tree and kept for its lifetime, so the nested tree's own progress
	/// carries across ticks; Tick3 and Reset3 are the only code that drives it.
	/// </summary>
	private BTBehaviourLibraryPetsT10 ref3 = new BTBehaviourLibraryPetsT10();
	
	/// <summary>
	/// Initialize the Tree set
	/// </summary>
	internal BTBehaviourLibraryPetsT12() : base() {
	    Core.Init();
	}

	/// <summary>
	/// Create the Tree set
	/// </summary>
	internal BTBehaviourLibraryPetsT12(IAgent agent, Boolean reflectAgent) {
		Core.Init();
		this.Init(agent);
		if(reflectAgent) {
			// Binds forward delegates from the agent's members by name; the single-argument
			// constructor always asks for this.
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Create the Tree set with forward reflection
	/// </summary>
	internal BTBehaviourLibraryPetsT12(IAgent agent) : this(agent, true) {
	}

	/// <summary>
	/// Exposes ref3 as ActiveReferenceTree only while component 3 is being evaluated; any other id
	/// clears it.
	/// </summary>
	private void SetActiveComponent(Int32 id) {
		this.activeComponent = id;
		switch(id) {
			case 3: activeReferenceTree = ref3; break;
			default: activeReferenceTree = null; break;
		}
	}

	/// <summary>
	/// Invoke the Tree set
	/// </summary>
	/// <param name="agent">the Agent calling this tree</param>
	/// <param name="sender">invoking Tree</param>
	/// <param name="data">opaque data object</param>
	public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data) {
		// tickActive is raised before evaluation so that any Reset arriving from inside the tick
		// is only recorded in resetRequest and cannot clear counters mid-evaluation.
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;
        BehaveResult res = Tick0(sender);
		// ActiveAgent and ActiveData are therefore non-null only during a Tick or a Reset.
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		if(this.resetRequest) {
			// This runs after tickActive is cleared, otherwise Reset would just set the flag
			// again; the result computed before the reset is still the one returned.
			this.Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// Reset the ActionNodes of all component trees
	/// </summary>
	/// <param name="agent">the Agent calling this tree</param>
	/// <param name="sender">the invoking ActionNode</param>
	/// <param name="data">runtime data object</param>
	public override void Reset(IAgent agent, Tree sender, System.Object data) {
		if(this.tickActive) {
			this.resetRequest = true;
			return;
		}
		// Clearing the flag here means several Reset calls made during one tick collapse into this
		// single reset.
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// lastTicked itself is not touched here, so LastTicked keeps its old numeric value while
		// the typed fields return Unknown.
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Invoke tick on a parametrised Agent
	/// </summary>
	/// <param name="id">ID code of the Agent</param>
	/// <param name="init">whether ActionNode is being initialised</param>
	/// <param name="sender">the invoking ActionNode</param>
	/// <param name="stringParameter">string parameter passed to the Agent</param>
	/// <param name="floatParameter">float parameter passed to the Agent</param>
	/// <returns>result of node evaluation</returns>
	public override BehaveResult TickAgent(Int32 id, Boolean init, Tree sender, String stringParameter, Single floatParameter) {
		// Every case below assigns result, so this default value is never what gets returned.
		BehaveResult result = BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id) {

			case (Int32)BLBehaviourLibraryPets.ActionType.Attack: 
				// Each case follows the same pattern. On a first tick, an init forward that
				// returns Failure ends the call with Failure. Otherwise the tick forward runs if
				// set, and if not, the agent's Tick runs. For example, an init forward returning
				// Success is followed by the tick forward in the same call.
				if(init && (AIFAttack != null) && (AIFAttack(sender) == BehaveResult.Failure)) {
					result = BehaveResult.Failure;
				} else if(ATFAttack != null) {
					result = ATFAttack(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.EvadeTarget: 
				if(init && (AIFEvadeTarget != null) && (AIFEvadeTarget(sender) == BehaveResult.Failure)) {
					result = BehaveResult.Failure;
				} else if(ATFEvadeTarget != null) {
					result = ATFEvadeTarget(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Action and decorator IDs share one switch, so their numeric values must differ; the
			// compiler rejects duplicate case values.
			case (Int32)BLBehaviourLibraryPets.DecoratorType.IfRandom: 
				if(init && (DIFIfRandom != null) && (DIFIfRandom(sender) == BehaveResult.Failure)) {
					result = BehaveResult.Failure;
				} else if(DTFIfRandom != null) {
					result = DTFIfRandom(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.Stop: 
				if(init && (AIFStop != null) && (AIFStop(sender) == BehaveResult.Failure)) {
					result = BehaveResult.Failure;
				} else if(ATFStop != null) {
					result = ATFStop(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (Int32)BLBehaviourLibraryPets.DecoratorType.Duration: 
				if(init && (DIFDuration != null) && (DIFDuration(sender) == BehaveResult.Failure)) {
					result = BehaveResult.Failure;
				} else if(DTFDuration != null) {
					result = DTFDuration(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.StartAnimation: 
				if(init && (AIFStartAnimation != null) && (AIFStartAnimation(sender) == BehaveResult.Failure)) {
					result = BehaveResult.Failure;
				} else if(ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.SeekTarget: 
				if(init && (AIFSeekTarget != null) && (AIFSeekTarget(sender) == BehaveResult.Failure)) {
					result = BehaveResult.Failure;
				} else if(ATFSeekTarget != null) {
					result = ATFSeekTarget(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;			
			default:
				// An unknown ID is logged and reported as Failure rather than thrown.
				Resources.LogError("Tree evaluation error: Invalid ID: "+id);
				result = BehaveResult.Failure;
				break;
		}
		// The parameters are cleared only after the delegate or agent has run, so they can read
		// ActiveID and the parameters during the call.
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// Reset the final ActionNode of a referenced parametrised Tree
	/// </summary>
	/// <param name="id">ID code of the AgentNode</param>
	/// <param name="sender">the invoking ActionNode</param>
	/// <param name="stringParameter">string parameter passed to the AgentNode</param>
	/// <param name="floatParameter">float parameter passed to the AgentNode</param>
	public override void ResetAgent(Int32 id, Tree sender, String stringParameter, Single floatParameter) {
		// The ID and parameters are published before dispatch so the reset delegate or the agent
		// can read them.
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id) {
			case (Int32)BLBehaviourLibraryPets.ActionType.Attack:
				// When a reset forward is set, only activeID is restored afterwards; the string
				// and float parameters keep the values just passed until the next call sets them.
				if(ARFAttack != null) {
					ARFAttack(sender);
					this.activeID = -1;
					return;
				} else {
					// With no reset forward bound, control jumps to the default branch, which
					// resets the agent directly.
					goto default;
				}
			case (Int32)BLBehaviourLibraryPets.ActionType.EvadeTarget:
				if(ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					this.activeID = -1;
					return;
				} else {
					goto default;
				}
			case (Int32)BLBehaviourLibraryPets.DecoratorType.IfRandom:
				if(DRFIfRandom != null) {
					DRFIfRandom(sender);
					this.activeID = -1;
					return;
				} else {
					goto default;
				}
			case (Int32)BLBehaviourLibraryPets.ActionType.Stop:
				if(ARFStop != null) {
					ARFStop(sender);
					this.activeID = -1;
					return;
				} else {
					goto default;
				}
			case (Int32)BLBehaviourLibraryPets.DecoratorType.Duration:
				if(DRFDuration != null) {
					DRFDuration(sender);
					this.activeID = -1;
					return;
				} else {
					goto default;
				}
			case (Int32)BLBehaviourLibraryPets.ActionType.StartAnimation:
				if(ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					this.activeID = -1;
					return;
				} else {
					goto default;
				}
			case (Int32)BLBehaviourLibraryPets.ActionType.SeekTarget:
				if(ARFSeekTarget != null) {
					ARFSeekTarget(sender);
					this.activeID = -1;
					return;
				} else {
					goto default;
				}
			default:
				// The reset goes to the sender's active agent, which is the agent of the tree that
				// invoked this call.
				sender.ActiveAgent.Reset(sender);
				this.activeID = -1;
				this.activeStringParameter = String.Empty;
				this.activeFloatParameter = 0;
				break;
		}
	}

	/// <summary>
	/// Set init forwards of the Tree
	/// </summary>
	/// <param name="id">ID of the Tree chain</param>
	/// <param name="init">forward to a delegate</param>
	public override Boolean SetInitForward(Int32 id, TickForward init) {
		// Returns true only for the seven IDs this tree uses and stores nothing otherwise; passing
		// null empties the slot so TickAgent skips the init step for that ID.
		switch(id) {
			case (Int32)BLBehaviourLibraryPets.ActionType.Attack:
				AIFAttack = init;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.EvadeTarget:
				AIFEvadeTarget = init;
				break;
			case (Int32)BLBehaviourLibraryPets.DecoratorType.IfRandom:
				DIFIfRandom = init;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.Stop:
				AIFStop = init;
				break;
			case (Int32)BLBehaviourLibraryPets.DecoratorType.Duration:
				DIFDuration = init;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.StartAnimation:
				AIFStartAnimation = init;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.SeekTarget:
				AIFSeekTarget = init;
				break;			
			default:
				return false; 
		}
		return true;
	}

	/// <summary>
	/// Set tick forward for behaviour tree set
	/// </summary>
	/// <param name="id">ID code of the behaviour tree</param>
	/// <param name="tick">forward to a delegate</param>
	public override Boolean SetTickForward(Int32 id, TickForward tick) {
		// Same ID rules as SetInitForward; a null tick forward makes TickAgent fall back to the
		// agent's Tick.
		switch(id) {
			case (Int32)BLBehaviourLibraryPets.ActionType.Attack:
				ATFAttack = tick;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.EvadeTarget:
				ATFEvadeTarget = tick;
				break;
			case (Int32)BLBehaviourLibraryPets.DecoratorType.IfRandom:
				DTFIfRandom = tick;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.Stop:
				ATFStop = tick;
				break;
			case (Int32)BLBehaviourLibraryPets.DecoratorType.Duration:
				DTFDuration = tick;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.StartAnimation:
				ATFStartAnimation = tick;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.SeekTarget:
				ATFSeekTarget = tick;
				break;			
			default:
				return false; 
		}
		return true;
	}

	/// <summary>
	/// Set reset forward for behaviour tree set
	/// </summary>
	/// <param name="id">ID code of the behaviour tree</param>
	/// <param name="reset">forward to a delegate</param>
	public override Boolean SetResetForward(Int32 id, ResetForward reset) {
		// Same ID rules again; a null reset forward makes ResetAgent fall back to the agent's
		// Reset.
		switch(id) {
			case (Int32)BLBehaviourLibraryPets.ActionType.Attack:
				ARFAttack = reset;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.EvadeTarget:
				ARFEvadeTarget = reset;
				break;
			case (Int32)BLBehaviourLibraryPets.DecoratorType.IfRandom:
				DRFIfRandom = reset;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.Stop:
				ARFStop = reset;
				break;
			case (Int32)BLBehaviourLibraryPets.DecoratorType.Duration:
				DRFDuration = reset;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.StartAnimation:
				ARFStartAnimation = reset;
				break;
			case (Int32)BLBehaviourLibraryPets.ActionType.SeekTarget:
				ARFSeekTarget = reset;
				break;			
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Reflect forwards from an agent target
	/// </summary>
	/// <param name="target">object to reflect from</param>
	public override void ReflectForwards(System.Object target) {
		// A null target leaves every forward as it is.
		if(target == null) {
			return;
		}
		// Each string is the member name looked up on the target for the ID beside it, one per
		// action and decorator.
		ReflectForwards(target, (Int32)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
		ReflectForwards(target, (Int32)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
		ReflectForwards(target, (Int32)BLBehaviourLibraryPets.ActionType.Attack, "AttackAction");
		ReflectForwards(target, (Int32)BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction");
		ReflectForwards(target, (Int32)BLBehaviourLibraryPets.ActionType.SeekTarget, "SeekTargetAction");
		ReflectForwards(target, (Int32)BLBehaviourLibraryPets.DecoratorType.IfRandom, "IfRandomDecorator");
		ReflectForwards(target, (Int32)BLBehaviourLibraryPets.DecoratorType.Duration, "DurationDecorator");
	}

	/// <summary>
	/// Clear forwards to this agent target
	/// </summary>
	/// <param name="target">object to clear forwards from</param>
	public override void ResetForwards(System.Object target) {
		// All 21 forward slots are passed by ref so the helper can replace the stored delegate for
		// the given target.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}
	
	
	/// <summary>
	/// idx0 is the sequence position from 0 to 2 and persists between ticks; rst0 records that the
	/// sequence has state worth resetting.
	/// </summary>
	private Int32 idx0;
	private Boolean rst0;
	/// <summary>
	/// Evaluate sequence (reached in 0 steps)
	/// </summary>
	/// <returns>result of evaluation</returns>
	private BehaveResult Tick0(Tree sender) {
		// Marked on every entry so that a later Reset0 actually runs.
		this.rst0 = true;
		SetActiveComponent(0);
		BehaveResult res;
		switch(this.idx0) {
			case 0:
				res = Tick1(sender);
				break;
			case 1:
				res = Tick2(sender);
				break;
			case 2:
				res = Tick3(sender);
				break;
			default:
				// An index outside 0 to 2 is treated as a finished sequence: it is reset and
				// reported as Success.
				this.Reset0(sender);
				return BehaveResult.Success;
		}
		switch(res) {
			case BehaveResult.Success:
				// A successful step advances the index, and after the third step the whole
				// sequence resets and succeeds. Only after step 0 does Tick0 recurse, so the seek
				// starts in the same tick. For example, StartAnimation succeeding sets idx0 to 1
				// and runs Tick2 at once, while Tick2 succeeding sets idx0 to 2 and returns
				// Running, leaving the nested tree for the next tick.
				this.idx0++;
				if(this.idx0 >= 3) {
					this.Reset0(sender);
					return BehaveResult.Success;
				}
				if(this.idx0 - 1 == 0) {
					return Tick0(sender);
				} else {
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				// Any failing step sends the sequence back to its first step.
				this.Reset0(sender);
				return BehaveResult.Failure;
		}
		// Running leaves idx0 unchanged, so the same step is resumed on the next tick.
		return BehaveResult.Running;
	}

	/// <summary>
	/// Reset subtree evaluation counters and ActionNodes
	/// </summary>
	private void Reset0(Tree sender) {
		// The rst0 guard makes repeated resets cheap; nothing happens until Tick0 runs again.
		if(!this.rst0) {
			return;
		}
		this.idx0 = 0;
		// Each child reset is guarded by its own rst flag, so only children that were ticked since
		// their last reset forward a reset to the agent.
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		this.rst0 = false;
	}
	
	
	private Boolean rst1;
	/// <summary>
	/// Evaluate StartAnimationAction (reached in 0 steps)
	/// </summary>
	/// <returns>result of evaluation</returns>
	private BehaveResult Tick1(Tree sender) {
		this.rst1 = true;
		SetActiveComponent(1);
		// The call goes through sender.TickAgent, not this tree's own TickAgent, so the forward
		// delegates bound on the sender are the ones used.
		BehaveResult res = sender.TickAgent((Int32)BLBehaviourLibraryPets.ActionType.StartAnimation, this.init1, sender, "Move", 0f);
		sender.LastTickedAction = (Int32)BLBehaviourLibraryPets.ActionType.StartAnimation;
		// After Success or Failure the flag returns to true, so a later run of this leaf gets its
		// init step again.
		this.init1 = res != BehaveResult.Running;
		switch(res) {
			case BehaveResult.Success:
				// Finishing normally also calls Reset1, so the agent or reset forward is reset
				// after every completed run, not only on interruption.
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Reset ActionNode
	/// </summary>
	private void Reset1(Tree sender) {
		if(!this.rst1) {
			return;
		}
		this.init1 = true;
		// The reset carries the same ID and parameters as the tick so the agent side can match
		// them.
		sender.ResetAgent((Int32)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Move", 0f);
		this.rst1 = false;
	}
	
	
	private Boolean rst2;
	/// <summary>
	/// Evaluate SeekTargetAction (reached in 0 steps)
	/// </summary>
	/// <returns>result of evaluation</returns>
	private BehaveResult Tick2(Tree sender) {
		this.rst2 = true;
		SetActiveComponent(2);
		// Same leaf pattern as Tick1, with an empty string parameter and a float parameter of 2.
		BehaveResult res = sender.TickAgent((Int32)BLBehaviourLibraryPets.ActionType.SeekTarget, this.init2, sender, String.Empty, 2f);
		sender.LastTickedAction = (Int32)BLBehaviourLibraryPets.ActionType.SeekTarget;
		this.init2 = res != BehaveResult.Running;
		switch(res) {
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Reset ActionNode
	/// </summary>
	private void Reset2(Tree sender) {
		if(!this.rst2) {
			return;
		}
		this.init2 = true;
		sender.ResetAgent((Int32)BLBehaviourLibraryPets.ActionType.SeekTarget, sender, String.Empty, 2f);
		this.rst2 = false;
	}
	
	
	private Boolean rst3;
	/// <summary>
	/// Evaluate EvadeTarget (reached in 0 steps)
	/// </summary>
	/// <returns>result of evaluation</returns>
	private BehaveResult Tick3(Tree sender) {
		this.rst3 = true;
		SetActiveComponent(3);
		// The nested tree is ticked with the sender's agent and data, so it acts for the same
		// agent as the outer call.
		BehaveResult res = this.ref3.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(res) {
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Reset EvadeTarget
	/// </summary>
	private void Reset3(Tree sender) {
		if(!this.rst3) {
			return;
		}
		// Reset is passed the same agent and data, and rst3 makes sure the nested tree is reset
		// only if it was ticked since its last reset.
		this.ref3.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst3 = false;
	}



}

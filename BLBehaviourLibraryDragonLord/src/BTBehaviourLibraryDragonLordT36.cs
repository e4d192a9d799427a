/*
 * Runs a fixed behaviour tree for the Behave runtime. The root is decorator 28 wrapping a
 * sequence: action 18, then action 17 with the string "fly", then an inner sequence. That inner
 * sequence is decorator 24 over action 9, followed by decorator 28 over a priority selector that
 * picks decorator 24 over action 11 or decorator 24 over action 12. Each node is a TickN/ResetN
 * pair; leaves call sender.TickAgent with their id, and TickAgent routes the call to a bound
 * delegate or to the agent. Per-node idx, rst and init fields carry progress between ticks, and a
 * Reset requested during a Tick is deferred until that Tick ends.
 */
using Behave.Runtime;

/// <summary>
/// Tree node numbers 0 to 12 are the TickN/ResetN methods. The ids 9, 11, 12, 17, 18, 24 and 28
/// passed to TickAgent are the action and decorator ids that ReflectForwards pairs with handler
/// names.
/// </summary>
public class BTBehaviourLibraryDragonLordT36 : Behave.Runtime.Tree {
	/// <summary>
	/// Holds the float argument of the TickAgent or ResetAgent call in progress; TickAgent puts it
	/// back to 0 when it finishes.
	/// </summary>
	private float							activeFloatParameter;
    /// <summary>
    /// activeAgent and activeData are only non-null while Tick or Reset is running; both methods
    /// set them on entry and null them on exit.
    /// </summary>
    private Behave.Runtime.IAgent			activeAgent;
    private object							activeData;
    private Behave.Runtime.Tree				activeReferenceTree;
	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float							lastTickTime;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently, as
	/// a plain int.
	/// </summary>
	private int								lastTicked;
	/// <summary>
	/// True only for the span of Tick, so Reset can tell that it was called from inside a tick.
	/// </summary>
	private bool							tickActive;
	/// <summary>
	/// Set when Reset arrives while tickActive is true; Tick checks it after the tree returns and
	/// performs the reset then.
	/// </summary>
	private bool							resetRequest;
	/// <summary>
	/// The init flag from the last TickAgent call, exposed through TickInit so a handler can tell a
	/// node's first tick from a continuation.
	/// </summary>
	private bool							init;

    private Behave.Runtime.TickForward		AIFStop;
    private Behave.Runtime.TickForward		ATFStop;
    private Behave.Runtime.ResetForward		ARFStop;
    private Behave.Runtime.TickForward		AIFStartAnimation;
    private Behave.Runtime.TickForward		ATFStartAnimation;
    private Behave.Runtime.ResetForward		ARFStartAnimation;
    private Behave.Runtime.TickForward		AIFEvadeTarget;
    private Behave.Runtime.TickForward		ATFEvadeTarget;
    private Behave.Runtime.ResetForward		ARFEvadeTarget;
    private Behave.Runtime.TickForward		AIFFlyRandomDir;
    private Behave.Runtime.TickForward		ATFFlyRandomDir;
    private Behave.Runtime.ResetForward		ARFFlyRandomDir;
    private Behave.Runtime.TickForward		AIFFlyRandomDirHorisontal;
    private Behave.Runtime.TickForward		ATFFlyRandomDirHorisontal;
    private Behave.Runtime.ResetForward		ARFFlyRandomDirHorisontal;
    private Behave.Runtime.TickForward		DIFDuration;
    private Behave.Runtime.TickForward		DTFDuration;
    private Behave.Runtime.ResetForward		DRFDuration;
    private Behave.Runtime.TickForward		DIFIfRandom;
    private Behave.Runtime.TickForward		DTFIfRandom;
    private Behave.Runtime.ResetForward		DRFIfRandom;
    /// <summary>
    /// Index of the child the root sequence (node 0) is currently on: 0, 1 or 2. It survives
    /// between ticks so a Running child is resumed rather than restarted.
    /// </summary>
    private int								idx0			= 0;
    /// <summary>
    /// An rst flag is set when its node is ticked and cleared by its ResetN, so ResetN does nothing
    /// for a node that has not run since its last reset.
    /// </summary>
    private bool							rst0			= false;
    private bool							rst1			= false;
    private bool							rst2			= false;
    /// <summary>
    /// Index of the child the inner sequence (node 3) is on: 0 for node 4, 1 for node 6.
    /// </summary>
    private int								idx3			= 0;
    private bool							rst3			= false;
    private bool							rst4			= false;
    private bool							rst5			= false;
    private bool							rst6			= false;
    /// <summary>
    /// Component number of the child chosen by the priority selector (node 7): 8 or 10, or 0 after
    /// a reset.
    /// </summary>
    private int								idx7			= 0;
    private bool							rst7			= false;
    private bool							rst8			= false;
    private bool							rst9			= false;
    private bool							rst10			= false;
    private bool							rst11			= false;
    private bool							rst12			= false;

	/// <summary>
	/// Puts every per-node init flag back to true so each node starts fresh. It then initialises
	/// the runtime and the base tree with the agent before any forwards are bound.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT36(Behave.Runtime.IAgent agent, bool reflectAgent) : base() {
		activeComponent						= -1;
		activeID							= -1;
		activeStringParameter				= string.Empty;
		activeContext						= BLBehaviourLibraryDragonLord.ContextType.Unknown;
		lastTickedAction					= BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator					= BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		init1								= true;
		init2								= true;
		init4								= true;
		init5								= true;
		init6								= true;
		init7								= true;
		init8								= true;
		init9								= true;
		init10								= true;
		init11								= true;
		init12								= true;

    Behave.Runtime.Core.Init();

    if (resetRequest) {
    }
    // The base tree must know the agent before ReflectForwards runs, since forwards are looked up
    // on that same object.
    base.Init(agent);

    // When reflectAgent is false, no forwards are bound here; they have to come from
    // SetInitForward, SetTickForward or SetResetForward, or TickAgent will call the agent
    // directly.
    if (reflectAgent) {
      ReflectForwards((object) agent);
    }
  }

  /// <summary>
  /// Same as the two-argument constructor, with reflection of forwards turned on.
  /// </summary>
  internal BTBehaviourLibraryDragonLordT36(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// -1 in activeComponent and activeID means no node or leaf is currently being processed.
	/// </summary>
	private int									activeComponent		= -1;
	private int									activeID			= -1;
	private string								activeStringParameter= string.Empty;
	BLBehaviourLibraryDragonLord.ContextType	activeContext		= BLBehaviourLibraryDragonLord.ContextType.Unknown;
	BLBehaviourLibraryDragonLord.ActionType		lastTickedAction	= BLBehaviourLibraryDragonLord.ActionType.Unknown;
	BLBehaviourLibraryDragonLord.DecoratorType	lastTickedDecorator	= BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	/// <summary>
	/// An init flag of true means the node's next tick is its first. Leaves clear it while their
	/// action returns Running; ResetN sets it back to true.
	/// </summary>
	private bool								init1				= true;
	private bool								init2				= true;
	private bool								init4				= true;
	private bool								init5				= true;
	private bool								init6				= true;
	private bool								init7				= true;
	private bool								init8				= true;
	private bool								init9				= true;
	private bool								init10				= true;
	private bool								init11				= true;
	private bool								init12				= true;
  /// <summary>
  /// Only initialises the runtime; no agent is attached and no forwards are bound.
  /// </summary>
  internal BTBehaviourLibraryDragonLordT36() {
    Behave.Runtime.Core.Init();
  }

	/// <summary>
	/// Lets the runtime enumerate the action ids this tree can call through TickAgent.
	/// </summary>
	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryDragonLord.ActionType);
		}
	}

    public override bool TickActive {
        get {
            return tickActive;
        }
    }

    /// <summary>
    /// Stored as the library's ContextType enum but exchanged with the runtime as an int; no range
    /// check is made on the cast.
    /// </summary>
    public override int ActiveContext {
        get {
			return (int) activeContext;
        }
        set {
            activeContext = (BLBehaviourLibraryDragonLord.ContextType) value;
        }
    }

    /// <summary>
    /// Fixed value of 3.0 reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency {
      get {
        return 3.0f;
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
    /// Setting this also overwrites lastTicked, so LastTicked reports the action if it was assigned
    /// after the last decorator.
    /// </summary>
    public override int LastTickedAction {
      get {
        return (int) lastTickedAction;
      }
      set {
        lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType) value;
        lastTicked = (int) lastTickedAction;
      }
    }

    /// <summary>
    /// Setting this also overwrites lastTicked, so LastTicked reports the decorator if it was
    /// assigned after the last action.
    /// </summary>
    public override int LastTickedDecorator {
      get {
        return (int) lastTickedDecorator;
      }
      set {
        lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType) value;
        lastTicked = (int) lastTickedDecorator;
      }
    }

	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	public override string Name {
		get {
			return "PHOENIX/PhoenixSpecialActionFly";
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

    /// <summary>
    /// Returns the init flag of the most recent TickAgent call, not of the tree as a whole.
    /// </summary>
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
	/// Fixed value reported to the runtime; this class does not use it itself.
	/// </summary>
	public override int DataSize {
		get {
			return 88;
		}
	}

    public override bool DebugAvailable {
      get {
        return false;
      }
    }

    public override byte[]  AssetData {
      get {
        return null;
      }
    }

    /// <summary>
    /// Always reports true; assignments are ignored.
    /// </summary>
    public override bool Plugged {
      get {
        return true;
      }
      set {
      }
    }

    /// <summary>
    /// Records which node (0 to 12) is executing, so ActiveComponent can report it.
    /// activeReferenceTree is cleared every time because no node in this tree refers to another
    /// tree.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        int s = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// Entry point for one tick. It exposes agent and data for the duration of the call and runs
    /// the root node (12). If a reset was requested during the tick, that reset is applied before
    /// returning the root's result.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	    tickActive = true;

	    activeAgent = agent;
	    activeData = data;
	    // Timestamp taken before the tree runs, so every node in this tick sees the same
	    // LastTickTime.
	    lastTickTime = Behave.Runtime.Resources.Time;
	    Behave.Runtime.BehaveResult s = Tick12(sender);
	    // Cleared so ActiveAgent and ActiveData only ever reflect a tick in progress.
	    activeData = null;
	    activeAgent = null;
			tickActive = false;
			// tickActive is already false here, so this Reset call performs the full reset instead
			// of deferring again.
			if (resetRequest) {
				Reset(agent, sender, data);
			}
	    return s;
	  }

	  /// <summary>
	  /// Resets every node that has run, through Reset12's cascade, and clears the last ticked
	  /// action, decorator and context.
	  /// </summary>
	  public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	    // Resetting in the middle of a tick would clear idx and init fields that the running TickN
	    // calls still use, so the request is only recorded and Tick replays it after the tree
	    // returns.
	    if (tickActive) {
        resetRequest = true;
	      return;
	    }

	    resetRequest = false;

	    activeAgent = agent;
	    activeData = data;
	    // Reset12 resets the root decorator and then calls Reset0, which reaches every descendant.
	    // Each ResetN skips nodes whose rst flag is false.
	    Reset12(sender);
	    activeData = null;
	    activeAgent = null;
			lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	  }
  /// <summary>
  /// Called by leaf and decorator nodes through sender with a leaf id. It selects that id's
  /// delegates and returns their result, or the agent's Tick result when no tick forward is bound.
  /// </summary>
  public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
    Behave.Runtime.BehaveResult state = Behave.Runtime.BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    int id_ = id;

    // Every case follows the same order. The init forward runs only when init is true, and if it
    // returns Failure the tick forward is skipped. Any other result from the init forward falls
    // through to the tick forward in the same call.
    switch (id) {
      case 18:
        if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
          state = Behave.Runtime.BehaveResult.Failure;
        } else if (ATFStop != null) {
          state = ATFStop(sender);
        } else {
          // With no tick forward bound, the agent attached to sender handles the leaf. The leaf id
          // and parameters are readable through ActiveID and the Active*Parameter properties
          // during that call.
          state = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 17:
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
          state = Behave.Runtime.BehaveResult.Failure;
        } else if (ATFStartAnimation != null) {
          state = ATFStartAnimation(sender);
        } else {
          state = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 9:
        if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
          state = Behave.Runtime.BehaveResult.Failure;
        } else if (ATFEvadeTarget != null) {
          state = ATFEvadeTarget(sender);
        } else {
          state = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 11:
        if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
          state = Behave.Runtime.BehaveResult.Failure;
        } else if (ATFFlyRandomDir != null) {
          state = ATFFlyRandomDir(sender);
        } else {
          state = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 12:
        if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure) {
          state = Behave.Runtime.BehaveResult.Failure;
        } else if (ATFFlyRandomDirHorisontal != null) {
          state = ATFFlyRandomDirHorisontal(sender);
        } else {
          state = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 24:
        if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
          state = Behave.Runtime.BehaveResult.Failure;
        } else if (DTFDuration != null) {
          state = DTFDuration(sender);
        } else {
          state = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 28:
        if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) {
          state = Behave.Runtime.BehaveResult.Failure;
        } else if (DTFIfRandom != null) {
          state = DTFIfRandom(sender);
        } else {
          state = sender.ActiveAgent.Tick(sender);
        }
        break;
      // An id with no case here, for example 5, is logged and treated as Failure, so the calling
      // node fails instead of hanging.
      default:
        Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        state = Behave.Runtime.BehaveResult.Failure;
        break;
    }
    // Cleared so the leaf properties only describe a TickAgent call in progress.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
    return state;
  }

  /// <summary>
  /// Resets a single leaf id through its reset forward if one is bound, otherwise through the agent
  /// attached to sender.
  /// </summary>
  public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    int id_ = id;

    switch (id) {
      case 18:
        if (ARFStop != null) {ARFStop(sender);
          activeID = -1;
          return;
        }
        break;
      case 17:
        if (ARFStartAnimation != null) {ARFStartAnimation(sender);
          activeID = -1;
          return;
        }
        break;
      case 9:
        if (ARFEvadeTarget != null) {ARFEvadeTarget(sender);
          activeID = -1;
          return;
        }
        break;
      case 11:
        if (ARFFlyRandomDir != null) {ARFFlyRandomDir(sender);
          activeID = -1;
          return;
        }
        break;
      case 12:
        if (ARFFlyRandomDirHorisontal != null) {ARFFlyRandomDirHorisontal(sender);
          activeID = -1;
          return;
        }
        break;
      case 24:
        if (DRFDuration != null) {DRFDuration(sender);
          activeID = -1;
          return;
        }
        break;
      case 28:
        if (DRFIfRandom != null) {DRFIfRandom(sender);
          activeID = -1;
          return;
        }
        break;
    }
    // Reached when no reset forward is bound for a known id, and also for any id without a case,
    // since the switch has no default.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
  }

    /// <summary>
    /// Binds or replaces the start-of-node delegate for a leaf id. It returns false and changes
    /// nothing for an id this tree does not use. Passing null unbinds it.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        int s = id;
        switch (s) {
            case 18:
                AIFStop = init;
                break;
            case 17:
                AIFStartAnimation = init;
                break;
            case 9:
                AIFEvadeTarget = init;
                break;
            case 11:
                AIFFlyRandomDir = init;
                break;
            case 12:
                AIFFlyRandomDirHorisontal = init;
                break;
            case 24:
                DIFDuration = init;
                break;
            case 28:
                DIFIfRandom = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Binds or replaces the per-tick delegate for a leaf id; unknown ids return false.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        int s = id;
        switch (s) {
            case 18:
                ATFStop = tick;
                break;
            case 17:
                ATFStartAnimation = tick;
                break;
            case 9:
                ATFEvadeTarget = tick;
                break;
            case 11:
                ATFFlyRandomDir = tick;
                break;
            case 12:
                ATFFlyRandomDirHorisontal = tick;
                break;
            case 24:
                DTFDuration = tick;
                break;
            case 28:
                DTFIfRandom = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Binds or replaces the reset delegate for a leaf id; unknown ids return false.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        int s = id;
        switch (s) {
            case 18:
                ARFStop = reset;
                break;
            case 17:
                ARFStartAnimation = reset;
                break;
            case 9:
                ARFEvadeTarget = reset;
                break;
            case 11:
                ARFFlyRandomDir = reset;
                break;
            case 12:
                ARFFlyRandomDirHorisontal = reset;
                break;
            case 24:
                DRFDuration = reset;
                break;
            case 28:
                DRFIfRandom = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Asks the base tree to bind forwards on target for each of the seven leaf ids under the given
    /// name. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
		    if (target == null) {
			    return;
		    }
		    base.ReflectForwards(target, 18, "StopAction");
		    base.ReflectForwards(target, 17, "StartAnimationAction");
		    base.ReflectForwards(target, 9, "EvadeTargetAction");
		    base.ReflectForwards(target, 11, "FlyRandomDirAction");
		    base.ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
		    base.ReflectForwards(target, 24, "DurationDecorator");
		    base.ReflectForwards(target, 28, "IfRandomDecorator");
	    }

/// <summary>
/// Hands each of the 21 forward fields by reference to Resources.ClearDelegate together with
/// target, so the helper can overwrite the field.
/// </summary>
public override void ResetForwards(object target) {		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFlyRandomDir, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFlyRandomDir, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFlyRandomDir, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFlyRandomDirHorisontal, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFlyRandomDirHorisontal, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfRandom, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfRandom, target);
		    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfRandom, target);
	    }
	    /// <summary>
	    /// Sequence over node 1 (action 18), node 2 (action 17) and node 3 (inner sequence).
	    /// Suppose node 1 and node 2 both succeed at once and node 4 returns Running: idx0 goes 0
	    /// to 1 to 2 through the recursive calls, and the tick returns Running at node 3. The next
	    /// tick then resumes directly at node 3.
	    /// </summary>
	    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)  {
		      rst0 = true;
		      SetActiveComponent(0);
		      Behave.Runtime.BehaveResult result0;
		      // Dispatches on the saved index, so a child that returned Running last tick is
		      // ticked again instead of the sequence restarting.
		      switch(idx0)  {
		        case 0: {
			        result0 = Tick1(sender);
			        break;
			      }
		        case 1: {
			        result0 = Tick2(sender);
			        break;
			      }
		        case 2: {
			        result0 = Tick3(sender);
			        break;
			      }
		        // An index outside 0 to 2 is treated as a finished sequence: it resets and reports
		        // Success.
		        default: {
			        // Default
			        Reset0(sender);
			        return Behave.Runtime.BehaveResult.Success;
			      }
		      }
		      Behave.Runtime.BehaveResult state0 = result0;
		      switch(state0)  {
		        case Behave.Runtime.BehaveResult.Success: {
			        // A child succeeded. Once all three have succeeded (idx0 reaches 3), the
			        // sequence resets and succeeds.
			        idx0++;
			        if (idx0 >= 3)  {
			          Reset0(sender);
				        return Behave.Runtime.BehaveResult.Success;
			        }    if (idx0 - 1 == 0)  {
			          // Recursing runs the next child within the same tick instead of waiting for
			          // the next one.
			          return Tick0(sender);
			        } else if (idx0 - 1 == 1) {
			          return Tick0(sender);
			        } else  {
			          return Behave.Runtime.BehaveResult.Running;
			        }
		        }
		        // Any child failure fails the whole sequence and resets it, so the next attempt
		        // starts from node 1.
		        case Behave.Runtime.BehaveResult.Failure: {
			        Reset0(sender);
			        return Behave.Runtime.BehaveResult.Failure;
			      }
			      // Running, and any other result, keeps idx0 unchanged so the same child resumes
			      // next tick.
			      default: {
			        return Behave.Runtime.BehaveResult.Running;
			      }
		      }
		    }

		    /// <summary>
		    /// Resets idx0 to the first child and resets all three children, each of which skips
		    /// itself if it has not run.
		    /// </summary>
		    private void Reset0(Behave.Runtime.Tree sender) {
		      if (!rst0)  {
		        return;
		      }
		      idx0 = 0;
		      Reset1(sender);
		      Reset2(sender);
		      Reset3(sender);
	
		      rst0 = false;
		    }
    /// <summary>
    /// Leaf for action 18 with no string and a float of 0. Success and Failure both reset the leaf
    /// before returning; Running leaves it live.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)  {
      rst1 = true;
      SetActiveComponent(1);
      Behave.Runtime.BehaveResult result = sender.TickAgent(18, init1, sender, string.Empty, 0.0f);
      sender.LastTickedAction = 18;
      // init1 stays false only while the action keeps returning Running, so the init forward fires
      // once per run of this leaf.
      init1 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
      if (result == Behave.Runtime.BehaveResult.Success) {
        Reset1(sender);
        return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        Reset1(sender);
        return Behave.Runtime.BehaveResult.Failure;
      } else {
        return Behave.Runtime.BehaveResult.Running;
      }
    }

    /// <summary>
    /// Marks the leaf as starting fresh next time and tells the handler of action 18 to reset, with
    /// the same parameters used for ticking.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
      if (!rst1) {
        return;
      }
      init1 = true;
      sender.ResetAgent(18, sender, string.Empty, 0.0f);

      rst1 = false;
    }

    /// <summary>
    /// Leaf for action 17. The string "fly" reaches the handler through ActiveStringParameter.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)  {
      rst2 = true;
      SetActiveComponent(2);
      Behave.Runtime.BehaveResult result = sender.TickAgent(17, init2, sender, "fly", 0.0f);
      sender.LastTickedAction = 17;
      init2 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
      if (result == Behave.Runtime.BehaveResult.Success) {
        Reset2(sender);
        return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        Reset2(sender);
        return Behave.Runtime.BehaveResult.Failure;
      } else {
        return Behave.Runtime.BehaveResult.Running;
      }
    }

    private void Reset2(Behave.Runtime.Tree sender) {
      if (!rst2) {
        return;
      }
      init2 = true;
      sender.ResetAgent(17, sender, "fly", 0.0f);

      rst2 = false;
    }

    /// <summary>
    /// Sequence of node 4 then node 6, using the same resume-and-recurse scheme as node 0 with two
    /// children instead of three.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)  {
      rst3 = true;
      SetActiveComponent(3);
      Behave.Runtime.BehaveResult result3;
      switch(idx3)  {
        case 0: {
	        result3 = Tick4(sender);
	        break;
	      }
        case 1: {
	        result3 = Tick6(sender);
	        break;
	      }
        default: {
	        // Default
	        Reset3(sender);
	        return Behave.Runtime.BehaveResult.Success;
	      }
      }
      Behave.Runtime.BehaveResult state3 = result3;
      switch(state3)  {
        case Behave.Runtime.BehaveResult.Success: {
	        idx3++;
	        // Both children have succeeded, so the sequence resets and succeeds.
	        if (idx3 >= 2)  {
	          Reset3(sender);
		        return Behave.Runtime.BehaveResult.Success;
	        }    if (idx3 - 1 == 0)  {
	          return Tick3(sender);
	        } else if (idx3 - 1 == 1) {
	          return Tick3(sender);
	        } else  {
	          return Behave.Runtime.BehaveResult.Running;
	        }
        }
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset3(sender);
	        return Behave.Runtime.BehaveResult.Failure;
	      }
	      default: {
	        return Behave.Runtime.BehaveResult.Running;
	      }
      }
    }

    /// <summary>
    /// Resets the index and both children; node 4 and node 6 each cascade further down.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
      if (!rst3)  {
        return;
      }
      idx3 = 0;
      Reset4(sender);
      Reset6(sender);

      rst3 = false;
    }

    /// <summary>
    /// Decorator 24 (float 1.0) over node 5. Success from the decorator ticks the child and passes
    /// on the child's Success or Failure. Failure from the decorator skips the child and reports
    /// Success. Any other result, such as Running, still ticks the child but reports Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)  {
      rst4 = true;
      SetActiveComponent(4);
      Behave.Runtime.BehaveResult result = sender.TickAgent(24, init4, sender, string.Empty, 1.0f);
      sender.LastTickedDecorator = 24;
        switch (result) {
        // The child's Running result keeps the decorator live with init4 cleared, so its init
        // forward does not fire again on the next tick.
        case Behave.Runtime.BehaveResult.Success: {
	        switch (Tick5(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              Reset4(sender);
              return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              Reset4(sender);
              return Behave.Runtime.BehaveResult.Failure;
            }
          }
          init4 = false;
          return Behave.Runtime.BehaveResult.Running;
	      }
        // Decorator failure does not fail the parent: the sequence at node 3 sees Success and
        // moves on to node 6.
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset4(sender);
          return Behave.Runtime.BehaveResult.Success;
	      }
      }
      // Here the child runs under a running decorator. A finished child is reset so it can start
      // again on a later tick while the decorator keeps running, and its result is not passed
      // upward.
      switch (Tick5(sender)) {
        case Behave.Runtime.BehaveResult.Success: {
	        Reset5(sender);
	        break;
	      }
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset5(sender);
	        break;
	      }
      }
      init4 = false;
      return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets the decorator's handler and then its child, so a later tick restarts both from their
    /// init state.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
      if (!rst4) {
        return;
      }
      init4 = true;
      sender.ResetAgent(24, sender, string.Empty, 1.0f);
      Reset5(sender);

      rst4 = false;
    }

    /// <summary>
    /// Leaf for action 9 with float 1.0, handled in the same way as node 1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)  {
      rst5 = true;
      SetActiveComponent(5);
      Behave.Runtime.BehaveResult result = sender.TickAgent(9, init5, sender, string.Empty, 1.0f);
      sender.LastTickedAction = 9;
      init5 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
      if (result == Behave.Runtime.BehaveResult.Success) {
        Reset5(sender);
        return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        Reset5(sender);
        return Behave.Runtime.BehaveResult.Failure;
      } else {
        return Behave.Runtime.BehaveResult.Running;
      }
    }

    private void Reset5(Behave.Runtime.Tree sender) {
      if (!rst5) {
        return;
      }
      init5 = true;
      sender.ResetAgent(9, sender, string.Empty, 1.0f);

      rst5 = false;
    }

    /// <summary>
    /// Decorator 28 with float 0.5 over the priority selector at node 7. It has the same result
    /// mapping as node 4, so decorator failure makes node 6, and with it node 3, succeed without
    /// running the selector.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)  {
      rst6 = true;
      SetActiveComponent(6);
      Behave.Runtime.BehaveResult result = sender.TickAgent(28, init6, sender, string.Empty, 0.5f);
      sender.LastTickedDecorator = 28;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
	        switch (Tick7(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              Reset6(sender);
              return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              Reset6(sender);
              return Behave.Runtime.BehaveResult.Failure;
            }
          }
          init6 = false;
          return Behave.Runtime.BehaveResult.Running;
	      }
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset6(sender);
          return Behave.Runtime.BehaveResult.Success;
	      }
      }
      switch (Tick7(sender)) {
        case Behave.Runtime.BehaveResult.Success: {
	        Reset7(sender);
	        break;
	      }
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset7(sender);
	        break;
	      }
      }
      init6 = false;
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset6(Behave.Runtime.Tree sender) {
      if (!rst6) {
        return;
      }
      init6 = true;
      sender.ResetAgent(28, sender, string.Empty, 0.5f);
      Reset7(sender);

      rst6 = false;
    }

    /// <summary>
    /// Priority selector. On its first tick it asks the agent to choose, and it maps the answer to
    /// node 8 or node 10. While the chosen child keeps running, it resumes that child without
    /// asking again.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)  {
      rst7 = true;
      SetActiveComponent(7);
      // Selection happens only while init7 is true. A Running child clears init7, so later ticks
      // keep idx7 and skip SelectTopPriority.
      if (init7) {
        // The int array is passed to the agent unchanged; how it ranks the children is up to
        // SelectTopPriority.
        int selection = (int) sender.ActiveAgent.SelectTopPriority(sender, new int[] {0,1,0,1,3,4});
        switch (selection) {
          case (int) BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1:  {
	          idx7 = 8;
	          break;
	        }
          case (int) BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2:  {
	          idx7 = 10;
	          break;
	        }
          // Unknown or any unmapped answer fails the selector without running a child or
          // resetting, so idx7 and init7 keep their current values.
          case (int) BLBehaviourLibraryDragonLord.PriorityType.Unknown:  {
	          return Behave.Runtime.BehaveResult.Failure;
	        }
	        default: {
	          return Behave.Runtime.BehaveResult.Failure;
	        }
        }
      }
      // Invoke child& check status
      Behave.Runtime.BehaveResult result7 = Behave.Runtime.BehaveResult.Failure;
      // If idx7 were neither 8 nor 10, no child runs and result7 stays Failure, which resets the
      // selector below.
      switch (idx7) {
        case 8:  {
	        result7 = Tick8(sender);
	        break;
	      }
        case 10:  {
	        result7 = Tick10(sender);
	        break;
	      }
      }
      Behave.Runtime.BehaveResult state7 = result7;
      switch (state7) {
        case Behave.Runtime.BehaveResult.Success: {
          Reset7(sender);
          return Behave.Runtime.BehaveResult.Success;
        }
        case Behave.Runtime.BehaveResult.Failure: {
          Reset7(sender);
          return Behave.Runtime.BehaveResult.Failure;
        }
        case Behave.Runtime.BehaveResult.Running: {
          init7 = false;
          return Behave.Runtime.BehaveResult.Running;
        }
      }
      // Only reached for a result outside Success, Failure and Running.
      return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Sets init7 so the next tick selects again, clears the choice, and resets both possible
    /// children; the one that never ran skips itself through its rst flag.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
      if (!rst7) {
        return;
      }
      init7 = true;
      idx7 = 0;
      Reset8(sender);
      Reset10(sender);

      rst7 = false;
    }

    /// <summary>
    /// Decorator 24 (float 1.0) over node 9, with the same result mapping as node 4. Its
    /// Success-on-failure means that when this decorator fails, the selector still succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)  {
      rst8 = true;
      SetActiveComponent(8);
      Behave.Runtime.BehaveResult result = sender.TickAgent(24, init8, sender, string.Empty, 1.0f);
      sender.LastTickedDecorator = 24;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
	        switch (Tick9(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              Reset8(sender);
              return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              Reset8(sender);
              return Behave.Runtime.BehaveResult.Failure;
            }
          }
          init8 = false;
          return Behave.Runtime.BehaveResult.Running;
	      }
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset8(sender);
          return Behave.Runtime.BehaveResult.Success;
	      }
      }
      switch (Tick9(sender)) {
        case Behave.Runtime.BehaveResult.Success: {
	        Reset9(sender);
	        break;
	      }
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset9(sender);
	        break;
	      }
      }
      init8 = false;
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.Tree sender) {
      if (!rst8) {
        return;
      }
      init8 = true;
      sender.ResetAgent(24, sender, string.Empty, 1.0f);
      Reset9(sender);

      rst8 = false;
    }

    /// <summary>
    /// Leaf for action 11 with float 1.0, handled in the same way as node 1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)  {
      rst9 = true;
      SetActiveComponent(9);
      Behave.Runtime.BehaveResult result = sender.TickAgent(11, init9, sender, string.Empty, 1.0f);
      sender.LastTickedAction = 11;
      init9 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
      if (result == Behave.Runtime.BehaveResult.Success) {
        Reset9(sender);
        return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        Reset9(sender);
        return Behave.Runtime.BehaveResult.Failure;
      } else {
        return Behave.Runtime.BehaveResult.Running;
      }
    }

    private void Reset9(Behave.Runtime.Tree sender) {
      if (!rst9) {
        return;
      }
      init9 = true;
      sender.ResetAgent(11, sender, string.Empty, 1.0f);

      rst9 = false;
    }

    /// <summary>
    /// Decorator 24 (float 1.0) over node 11, the second branch of the selector, with the same
    /// result mapping as node 4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)  {
      rst10 = true;
      SetActiveComponent(10);
      Behave.Runtime.BehaveResult result = sender.TickAgent(24, init10, sender, string.Empty, 1.0f);
      sender.LastTickedDecorator = 24;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
	        switch (Tick11(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              Reset10(sender);
              return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              Reset10(sender);
              return Behave.Runtime.BehaveResult.Failure;
            }
          }
          init10 = false;
          return Behave.Runtime.BehaveResult.Running;
	      }
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset10(sender);
          return Behave.Runtime.BehaveResult.Success;
	      }
      }
      switch (Tick11(sender)) {
        case Behave.Runtime.BehaveResult.Success: {
	        Reset11(sender);
	        break;
	      }
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset11(sender);
	        break;
	      }
      }
      init10 = false;
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset10(Behave.Runtime.Tree sender) {
      if (!rst10) {
        return;
      }
      init10 = true;
      sender.ResetAgent(24, sender, string.Empty, 1.0f);
      Reset11(sender);

      rst10 = false;
    }

    /// <summary>
    /// Leaf for action 12 with float 1.0, handled in the same way as node 1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)  {
      rst11 = true;
      SetActiveComponent(11);
      Behave.Runtime.BehaveResult result = sender.TickAgent(12, init11, sender, string.Empty, 1.0f);
      sender.LastTickedAction = 12;
      init11 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
      if (result == Behave.Runtime.BehaveResult.Success) {
        Reset11(sender);
        return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        Reset11(sender);
        return Behave.Runtime.BehaveResult.Failure;
      } else {
        return Behave.Runtime.BehaveResult.Running;
      }
    }

    private void Reset11(Behave.Runtime.Tree sender) {
      if (!rst11) {
        return;
      }
      init11 = true;
      sender.ResetAgent(12, sender, string.Empty, 1.0f);

      rst11 = false;
    }

    /// <summary>
    /// Root: decorator 28 with float 0.3 over the sequence at node 0. If the decorator fails, the
    /// whole tree reports Success without running any action. Otherwise, the sequence's Success or
    /// Failure becomes the tree's result, and Running keeps the tree running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)  {
      rst12 = true;
      SetActiveComponent(12);
      Behave.Runtime.BehaveResult result = sender.TickAgent(28, init12, sender, string.Empty, 0.3f);
      sender.LastTickedDecorator = 28;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
	        switch (Tick0(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              Reset12(sender);
              return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              Reset12(sender);
              return Behave.Runtime.BehaveResult.Failure;
            }
          }
          init12 = false;
          return Behave.Runtime.BehaveResult.Running;
	      }
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset12(sender);
          return Behave.Runtime.BehaveResult.Success;
	      }
      }
      // The sequence runs under a running decorator; if it finishes, it is reset so it starts
      // again from node 1 while the tree still reports Running.
      switch (Tick0(sender)) {
        case Behave.Runtime.BehaveResult.Success: {
	        Reset0(sender);
	        break;
	      }
        case Behave.Runtime.BehaveResult.Failure: {
	        Reset0(sender);
	        break;
	      }
      }
      init12 = false;
      return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Top of the reset cascade called from Reset: it resets decorator 28 with the same float it
    /// was ticked with, then the sequence and everything below it.
    /// </summary>
    private void Reset12(Behave.Runtime.Tree sender) {
      if (!rst12) {
        return;
      }
      init12 = true;
      sender.ResetAgent(28, sender, string.Empty, 0.3f);
      Reset0(sender);

      rst12 = false;
    }
}

/// <summary>
/// Runs a fixed behaviour tree. Each Tick enters Tick12, which wraps the priority selector Tick0.
/// Tick0 asks the agent's SelectTopPriority to pick one of ten branches: a nested tree; sequences
/// that stop, play a named animation and wait; or sequences that play an animation and then walk in
/// random directions under a duration decorator, one of them ending in jump and fly. Leaves act
/// through the sender tree's TickAgent and ResetAgent, which in this class call delegates
/// registered per action id or fall back to the agent. Per-node fields carry progress between
/// ticks, and a Reset during Tick is deferred.
/// </summary>
public class BTBehaviourLibraryPrehistoricT27 : Behave.Runtime.Tree {
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress, readable through
    /// ActiveFloatParameter while the handler runs. TickAgent sets it back to 0 when it returns;
    /// ResetAgent does so only when it falls through to the agent's Reset.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data given to Tick or Reset. This class sets them only for the span of those calls
    /// and puts them back to null before returning, so outside a call ActiveAgent and ActiveData
    /// read null.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Written only by SetActiveComponent. It holds ref8 while component 8 is the last node entered
    /// and is null otherwise.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Resources.Time read at the start of each Tick, exposed through LastTickTime.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever id was
    /// written last as a plain int, with no record of which kind it was.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick runs; Reset checks it to decide whether to run now or defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives while Tick runs. Tick checks it after its work and then performs
    /// the reset, and Reset clears it.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Last init flag passed to TickAgent, exposed through TickInit. Unlike the other active
    /// fields, it is not cleared when the call ends.
    /// </summary>
    private bool init;
    /// <summary>
    /// Each action id has three delegate slots, filled by SetInitForward, SetTickForward and
    /// SetResetForward. TickAgent calls the first only when the node starts, and fails the node if
    /// it returns Failure. It calls the second on each tick that gets past the first. ResetAgent
    /// calls the third. A null slot falls back to the agent.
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
    private Behave.Runtime.TickForward AIFEnableBreath;
    private Behave.Runtime.TickForward ATFEnableBreath;
    private Behave.Runtime.ResetForward ARFEnableBreath;
    private Behave.Runtime.TickForward AIFFly;
    private Behave.Runtime.TickForward ATFFly;
    private Behave.Runtime.ResetForward ARFFly;
    private Behave.Runtime.TickForward AIFJump;
    private Behave.Runtime.TickForward ATFJump;
    private Behave.Runtime.ResetForward ARFJump;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    /// <summary>
    /// The duration decorator, id 23, uses the same three-slot scheme as the actions. Its result
    /// decides whether the decorated child keeps running, is restarted, or is cut off.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;

    /// <summary>
    /// -1 until the first node is entered. Afterwards it keeps the id of the most recently entered
    /// node, even after that node has finished.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// -1 whenever no TickAgent or ResetAgent call is in progress; set to the action or decorator
    /// id for the span of such a call.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Changed only through the ActiveContext setter; Reset puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPrehistoric.ContextType activeContext =
      BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction =
      BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator =
      BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Child node id picked by the priority selector Tick0. It is kept while that child is Running,
    /// so later ticks skip the priority query.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each remaining idxN is the position of the next child to tick in sequence node N. 0 is the
    /// first child, and ResetN sets it back to 0.
    /// </summary>
    private int idx1;
    private int idx4;
    private int idx13;
    private int idx15;
    private int idx17;
    private int idx19;
    private int idx23;
    private int idx27;
    private int idx31;
    /// <summary>
    /// initN true means node N starts afresh on its next tick, so TickAgent gets init = true; it
    /// stays false while the node is Running. rstN is set when node N is ticked and cleared by
    /// ResetN. A ResetN on a node not ticked since its last reset therefore returns at once and
    /// sends no ResetAgent for it.
    /// </summary>
    private bool init0 = true;
    private bool rst0 = false;
    private bool rst1 = false;
    private bool init2 = true;
    private bool rst2 = false;
    private bool init3 = true;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool init5 = true;
    private bool rst5 = false;
    private bool init6 = true;
    private bool rst6 = false;
    private bool init7 = true;
    private bool rst7 = false;
    /// <summary>
    /// Nested tree ticked by node 8. It is created once with this instance and reused, so its own
    /// state persists between ticks until Reset8 resets it.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT19 ref8 = new BTBehaviourLibraryPrehistoricT19();
    private bool rst8 = false;
    private bool init9 = true;
    private bool rst9 = false;
    private bool init10 = true;
    private bool rst10 = false;
    private bool init11 = true;
    private bool rst11 = false;
    private bool rst12 = false;
    private bool rst13 = false;
    private bool init14 = true;
    private bool rst14 = false;
    private bool rst15 = false;
    private bool init16 = true;
    private bool rst16 = false;
    private bool rst17 = false;
    private bool init18 = true;
    private bool rst18 = false;
    private bool rst19 = false;
    private bool init20 = true;
    private bool rst20 = false;
    private bool init21 = true;
    private bool rst21 = false;
    private bool init22 = true;
    private bool rst22 = false;
    private bool rst23 = false;
    private bool init24 = true;
    private bool rst24 = false;
    private bool init25 = true;
    private bool rst25 = false;
    private bool init26 = true;
    private bool rst26 = false;
    private bool rst27 = false;
    private bool init28 = true;
    private bool rst28 = false;
    private bool init29 = true;
    private bool rst29 = false;
    private bool init30 = true;
    private bool rst30 = false;
    private bool rst31 = false;
    private bool init32 = true;
    private bool rst32 = false;
    private bool init33 = true;
    private bool rst33 = false;
    private bool init34 = true;
    private bool rst34 = false;
    private bool init35 = true;
    private bool rst35 = false;
    private bool init36 = true;
    private bool rst36 = false;
    private bool init37 = true;
    private bool rst37 = false;
    private bool init38 = true;
    private bool rst38 = false;
    private bool init39 = true;
    private bool rst39 = false;
    private bool init40 = true;
    private bool rst40 = false;

    #region constructors

    /// <summary>
    /// Builds the tree for an agent. The runtime core is initialised before base.Init. When
    /// reflectAgent is true, ReflectForwards is called with the agent as target, which hands each
    /// action id and name to the base class.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT27(Behave.Runtime.IAgent agent, bool reflectAgent) {
      Behave.Runtime.Core.Init();
      if (resetRequest) {}
      base.Init(agent);

      if (reflectAgent){this.ReflectForwards(agent);}
    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT27(Behave.Runtime.IAgent agent)
      : this(agent, true) {}

    /// <summary>
    /// Only initialises the runtime core. base.Init is not called and ReflectForwards is not run,
    /// so every slot stays null until a Set...Forward call fills it.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT27() {Behave.Runtime.Core.Init();}

    #endregion

    #region methods

    /// <summary>
    /// Names the enum this library's actions belong to; LastTickedAction casts the ids it receives
    /// to the same enum.
    /// </summary>
    public override System.Type LibraryActions {get {
      return typeof (BLBehaviourLibraryPrehistoric.ActionType);
    }}
    public override bool TickActive {get {return this.tickActive;}}
    public override int ActiveContext {get {
      return (int) this.activeContext;
    } set {this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType) value;}}
    public override float Frequency {get {return 3.0f;}}
    public override int ActiveID {get {return this.activeID;}}
    public override string ActiveStringParameter {get {
      return this.activeStringParameter;
    }}
    public override float ActiveFloatParameter {get {
      return this.activeFloatParameter;
    }}
    public override Behave.Runtime.IAgent ActiveAgent {get {return this.activeAgent;}}
    public override object ActiveData {get {return this.activeData;}}
    public override int LastTicked {get {return this.lastTicked;}}
    /// <summary>
    /// Setting stores the id as an ActionType and also copies it into lastTicked, so LastTicked
    /// follows the last action written by any leaf.
    /// </summary>
    public override int LastTickedAction {
      get {return (int) this.lastTickedAction;}
      set {
        this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType) value;
        this.lastTicked = (int) lastTickedAction;
      }
    }
    /// <summary>
    /// Works like LastTickedAction, for decorators; whichever of the two setters ran later decides
    /// LastTicked.
    /// </summary>
    public override int LastTickedDecorator {
      get {return (int) this.lastTickedDecorator;}
      set {
        this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType) value;
        this.lastTicked = (int) this.lastTickedDecorator;
      }
    }
    public override float LastTickTime {get {return this.lastTickTime;}}
    public override string Name {get {return "FLYING/EldriarWander";}}
    public override string ToString() {return this.Name;}
    public override int ActiveComponent {get {return this.activeComponent;}}
    public override bool TickInit {get {return this.init;}}
    public override Behave.Runtime.Tree ActiveReferenceTree {get {
      return this.activeReferenceTree;
    }}
    public override int DataSize {get {return 231;}}
    /// <summary>
    /// Always false: retVal is returned without being changed.
    /// </summary>
    public override bool DebugAvailable {
      get {
        bool retVal = false;

        return retVal;
      }
    }

    /// <summary>
    /// Always null for this tree.
    /// </summary>
    public override byte[] AssetData {
      get {
        byte[] retVal = null;
        return retVal;
      }
    }
    /// <summary>
    /// Always reports true; assigning to it has no effect.
    /// </summary>
    public override bool Plugged {get {return true;} set {}}

    /// <summary>
    /// Records the node about to run and updates ActiveReferenceTree. Only id 8, the node that
    /// ticks ref8, maps to a tree; every other id clears it. Each TickN calls this first, so after
    /// a tick it names the last node entered in that pass.
    /// </summary>
    private void SetActiveComponent(int id) {
      this.activeComponent = id;
      switch(id) {
        case 8:
          this.activeReferenceTree      = this.ref8;
          break;
        default:
          this.activeReferenceTree      = null;
          break;
      }
    }

    /// <summary>
    /// Entry point for one tick. The agent, data and time are stored so they can be read through
    /// the Active properties, the tree runs once through Tick12, and the fields are cleared again.
    /// A Reset that came in during the tick is then carried out with the same agent, sender and
    /// data. The result computed before that reset is still returned.
    /// </summary>
    public override
    Behave.Runtime.BehaveResult
    Tick(
      Behave.Runtime.IAgent agent,
      Behave.Runtime.Tree   sender,
      object                data) {
      this.tickActive       = true;
      this.activeAgent      = agent;
      this.activeData       = data;
      this.lastTickTime     = Behave.Runtime.Resources.Time;

      // Tick12 wraps the whole tree. Everything below reaches actions and the agent through
      // sender, so the sender passed in decides which TickAgent, ResetAgent and agent are used.
      Behave.Runtime.BehaveResult result = this.Tick12(sender);

      // tickActive must be false before the deferred reset below; otherwise Reset would just set
      // resetRequest again and return.
      this.activeData       = null;
      this.activeAgent      = null;
      this.tickActive       = false;

      if (this.resetRequest) {
        this.Reset(agent, sender, data);
      }

      return result;
    }

    /// <summary>
    /// Resets every node ticked since its last reset, through Reset12, then clears the last-ticked
    /// action, decorator and context. Called during a tick, it only sets resetRequest and Tick
    /// performs the reset when it finishes. This matters because nodes still on the call stack
    /// write their idx and init fields after their children return, and would undo a reset made
    /// underneath them.
    /// </summary>
    public override
    void
    Reset(
      Behave.Runtime.IAgent agent,
      Behave.Runtime.Tree   sender,
      object                data) {
      if (this.tickActive) {
        this.resetRequest = true;
        return;
      }

      this.resetRequest           = false;
      this.activeAgent            = agent;
      this.activeData             = data;

      // The ResetN chain ends in ResetAgent calls, so the agent and data are stored for its span,
      // in the same way as in Tick.
      this.Reset12(sender);

      this.activeData             = null;
      this.activeAgent            = null;
      // lastTicked itself is left unchanged, so LastTicked keeps the last id even after the typed
      // values read Unknown.
      this.lastTickedAction       = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
      this.lastTickedDecorator    = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
      this.activeContext          = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one action or decorator leaf for the tree passed as sender. The id picks the entry. If
    /// init is true and an init delegate is set that returns Failure, the leaf fails without
    /// ticking. Otherwise the tick delegate gives the result, or, when none is set, sender's agent
    /// ticks with sender. Example: Tick3 passes id 20, init true and 9.0; with no slots set, the
    /// agent's Tick runs while ActiveID reads 20 and ActiveFloatParameter reads 9.0.
    /// </summary>
    public override
    Behave.Runtime.BehaveResult
    TickAgent(int id, bool init, Behave.Runtime.Tree sender,
              string stringParameter, float floatParameter) {
      Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;

      // Stored before the switch so that delegates and the agent can read the current id and
      // parameters through ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter
      // during the call.
      this.activeID                   = id;
      this.init                       = init;
      this.activeStringParameter      = stringParameter;
      this.activeFloatParameter       = floatParameter;

      switch (id) {
        // action: StopAction
        case 18: {
          // An init delegate returning Running or Success does not end the call. The tick delegate
          // or the agent still runs in the same call and decides the result.
          if (init && this.AIFStop != null
            && this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
            result =
              Behave.Runtime.BehaveResult.Failure;
          } else {
            if (this.ATFStop != null) {
              result = this.ATFStop(sender);
            } else {
              // The agent receives only sender. When sender is this tree, the id and parameters
              // stored above can be read through its Active properties.
              result =
                sender.ActiveAgent.Tick(sender);
            }
          }
        } break;
        // action: StartAnimationAction
        case 17: {
          if (init && this.AIFStartAnimation != null
            && this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
            result =
              Behave.Runtime.BehaveResult.Failure;
          } else {
            if (this.ATFStartAnimation != null) {
              result = this.ATFStartAnimation(sender);
            } else {
              result =
                sender.ActiveAgent.Tick(sender);
            }
          }
        } break;
        // action: WaitAction
        case 20: {
          if (init && this.AIFWait != null
            && this.AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
            result =
              Behave.Runtime.BehaveResult.Failure;
          } else {
            if (this.ATFWait != null) {
              result = this.ATFWait(sender);
            } else {
              result =
                sender.ActiveAgent.Tick(sender);
            }
          }
        } break;
        // action: EnableBreathAction
        case 6: {
          if (init && this.AIFEnableBreath != null
            && this.AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure) {
            result =
              Behave.Runtime.BehaveResult.Failure;
          } else {
            if (this.ATFEnableBreath != null) {
              result = this.ATFEnableBreath(sender);
            } else {
              result =
                sender.ActiveAgent.Tick(sender);
            }
          }
        } break;
        // action: FlyAction
        case 8: {
          if (init && this.AIFFly != null
            && this.AIFFly(sender) == Behave.Runtime.BehaveResult.Failure) {
            result =
              Behave.Runtime.BehaveResult.Failure;
          } else {
            if (this.ATFFly != null) {
              result = this.ATFFly(sender);
            } else {
              result =
                sender.ActiveAgent.Tick(sender);
            }
          }
        } break;
        // action: JumpAction
        case 11: {
          if (init && this.AIFJump != null
            && this.AIFJump(sender) == Behave.Runtime.BehaveResult.Failure) {
            result =
              Behave.Runtime.BehaveResult.Failure;
          } else {
            if (this.ATFJump != null) {
              result = this.ATFJump(sender);
            } else {
              result =
                sender.ActiveAgent.Tick(sender);
            }
          }
        } break;
        // action: WalkRandomDirAction
        case 21: {
          if (init && this.AIFWalkRandomDir != null
            && this.AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
            result =
              Behave.Runtime.BehaveResult.Failure;
          } else {
            if (this.ATFWalkRandomDir != null) {
              result = this.ATFWalkRandomDir(sender);
            } else {
              result =
                sender.ActiveAgent.Tick(sender);
            }
          }
        } break;
        // decorator: DurationDecorator
        case 23: {
          if (init && this.DIFDuration != null
            && this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
            result =
              Behave.Runtime.BehaveResult.Failure;
          } else {
            if (this.DTFDuration != null) {
              result = this.DTFDuration(sender);
            } else {
              result =
                sender.ActiveAgent.Tick(sender);
            }
          }
        } break;
        // Any id not listed logs an error naming it and fails the leaf; no slot or agent call is
        // made.
        default: {
          Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
          result = Behave.Runtime.BehaveResult.Failure;
        } break;
      }

      // Cleared on every path, including the error path, so ActiveID is -1 outside a call; the
      // init field is left as it was.
      this.activeID                   = -1 ;
      this.activeStringParameter      = string.Empty;
      this.activeFloatParameter       = 0.0f;

      return result;
    }

    /// <summary>
    /// Undoes a leaf's state when it finishes or when a parent resets it. A reset delegate set for
    /// the id replaces the agent call entirely. Without one, or for an id not listed, the agent's
    /// Reset runs with sender. Example: Reset3 passes id 20 with 9.0; if no reset slot is set for
    /// 20, sender.ActiveAgent.Reset(sender) runs and all three active fields are cleared
    /// afterwards.
    /// </summary>
    public override
    void
    ResetAgent(int id, Behave.Runtime.Tree sender,
               string stringParameter, float floatParameter) {
      this.activeID                   = id;
      this.activeStringParameter      = stringParameter;
      this.activeFloatParameter       = floatParameter;

      switch (id) {
        // action: StopAction
        case 18: {
          // This early return clears only activeID. The string and float parameters keep this
          // call's values until the next TickAgent or ResetAgent.
          if (this.ARFStop != null) {
            this.ARFStop(sender);
            this.activeID                   = -1 ;
            return;
          }
        } break;
        // action: StartAnimationAction
        case 17: {
          if (this.ARFStartAnimation != null) {
            this.ARFStartAnimation(sender);
            this.activeID                   = -1 ;
            return;
          }
        } break;
        // action: WaitAction
        case 20: {
          if (this.ARFWait != null) {
            this.ARFWait(sender);
            this.activeID                   = -1 ;
            return;
          }
        } break;
        // action: EnableBreathAction
        case 6: {
          if (this.ARFEnableBreath != null) {
            this.ARFEnableBreath(sender);
            this.activeID                   = -1 ;
            return;
          }
        } break;
        // action: FlyAction
        case 8: {
          if (this.ARFFly != null) {
            this.ARFFly(sender);
            this.activeID                   = -1 ;
            return;
          }
        } break;
        // action: JumpAction
        case 11: {
          if (this.ARFJump != null) {
            this.ARFJump(sender);
            this.activeID                   = -1 ;
            return;
          }
        } break;
        // action: WalkRandomDirAction
        case 21: {
          if (this.ARFWalkRandomDir != null) {
            this.ARFWalkRandomDir(sender);
            this.activeID                   = -1 ;
            return;
          }
        } break;
        // decorator: DurationDecorator
        case 23: {
          if (this.DRFDuration != null) {
            this.DRFDuration(sender);
            this.activeID                   = -1 ;
            return;
          }
        } break;
      }

      // Reached for listed ids with no reset delegate and for every unknown id; unlike TickAgent,
      // nothing is logged for an unknown id.
      sender.ActiveAgent.Reset(sender);

      this.activeID                   = -1 ;
      this.activeStringParameter      = string.Empty;
      this.activeFloatParameter       = 0.0f;
    }

    /// <summary>
    /// Stores an init delegate for the given id. A null delegate empties the slot, so TickAgent
    /// skips the init step. Returns false, storing nothing, for an id this tree has no slot for.
    /// </summary>
    public override bool
    SetInitForward(int id, Behave.Runtime.TickForward init) {
      switch (id) {
        // action: StopAction
        case 18: {
          this.AIFStop                    = init;
        } break;
        // action: StartAnimationAction
        case 17: {
          this.AIFStartAnimation          = init;
        } break;
        // action: WaitAction
        case 20: {
          this.AIFWait                    = init;
        } break;
        // action: EnableBreathAction
        case 6: {
          this.AIFEnableBreath            = init;
        } break;
        // action: FlyAction
        case 8: {
          this.AIFFly                     = init;
        } break;
        // action: JumpAction
        case 11: {
          this.AIFJump                    = init;
        } break;
        // action: WalkRandomDirAction
        case 21: {
          this.AIFWalkRandomDir           = init;
        } break;
        // decorator: DurationDecorator
        case 23: {
          this.DIFDuration                = init;
        } break;
        default: {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Same scheme for tick delegates; while the slot is null, TickAgent ticks the agent instead.
    /// </summary>
    public override bool
    SetTickForward(int id, Behave.Runtime.TickForward tick) {
      switch (id) {
        // action: StopAction
        case 18: {
          this.ATFStop                    = tick;
        } break;
        // action: StartAnimationAction
        case 17: {
          this.ATFStartAnimation          = tick;
        } break;
        // action: WaitAction
        case 20: {
          this.ATFWait                    = tick;
        } break;
        // action: EnableBreathAction
        case 6: {
          this.ATFEnableBreath            = tick;
        } break;
        // action: FlyAction
        case 8: {
          this.ATFFly                     = tick;
        } break;
        // action: JumpAction
        case 11: {
          this.ATFJump                    = tick;
        } break;
        // action: WalkRandomDirAction
        case 21: {
          this.ATFWalkRandomDir           = tick;
        } break;
        // decorator: DurationDecorator
        case 23: {
          this.DTFDuration                = tick;
        } break;
        default: {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Same scheme for reset delegates; while the slot is null, ResetAgent resets the agent
    /// instead.
    /// </summary>
    public override bool
    SetResetForward(int id, Behave.Runtime.ResetForward reset) {
      switch (id) {
        // action: StopAction
        case 18: {
          this.ARFStop                    = reset;
        } break;
        // action: StartAnimationAction
        case 17: {
          this.ARFStartAnimation          = reset;
        } break;
        // action: WaitAction
        case 20: {
          this.ARFWait                    = reset;
        } break;
        // action: EnableBreathAction
        case 6: {
          this.ARFEnableBreath            = reset;
        } break;
        // action: FlyAction
        case 8: {
          this.ARFFly                     = reset;
        } break;
        // action: JumpAction
        case 11: {
          this.ARFJump                    = reset;
        } break;
        // action: WalkRandomDirAction
        case 21: {
          this.ARFWalkRandomDir           = reset;
        } break;
        // decorator: DurationDecorator
        case 23: {
          this.DRFDuration                = reset;
        } break;
        default: {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Passes each slot id with its action or decorator name to the base class, together with
    /// target; a null target does nothing. The id and name pairs are the same as in the switches
    /// above.
    /// </summary>
    public override void ReflectForwards(object target) {
      if (target != null) {
        base.ReflectForwards(target, 18, "StopAction");
        base.ReflectForwards(target, 17, "StartAnimationAction");
        base.ReflectForwards(target, 20, "WaitAction");
        base.ReflectForwards(target, 6, "EnableBreathAction");
        base.ReflectForwards(target, 8, "FlyAction");
        base.ReflectForwards(target, 11, "JumpAction");
        base.ReflectForwards(target, 21, "WalkRandomDirAction");
        base.ReflectForwards(target, 23, "DurationDecorator");
      }
    }

    /// <summary>
    /// Passes every one of the 24 slots by reference to Resources.ClearDelegate together with
    /// target: three per id, for all eight ids.
    /// </summary>
    public override void ResetForwards(object target) {
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.AIFStop , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.ATFStop , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.ResetForward>    (ref this.ARFStop , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.AIFStartAnimation , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.ATFStartAnimation , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.ResetForward>    (ref this.ARFStartAnimation , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.AIFWait , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.ATFWait , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.ResetForward>    (ref this.ARFWait , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.AIFEnableBreath , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.ATFEnableBreath , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.ResetForward>    (ref this.ARFEnableBreath , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.AIFFly , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.ATFFly , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.ResetForward>    (ref this.ARFFly , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.AIFJump , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.ATFJump , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.ResetForward>    (ref this.ARFJump , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.AIFWalkRandomDir , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.ATFWalkRandomDir , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.ResetForward>    (ref this.ARFWalkRandomDir , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.DIFDuration , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.TickForward>     (ref this.DTFDuration , target);
      Behave.Runtime.Resources.ClearDelegate<
        Behave.Runtime.ResetForward>    (ref this.DRFDuration , target);
    }

    #endregion

    #region internal

    /// <summary>
    /// Priority selector at the root. On a fresh start it passes the fixed int list to the agent's
    /// SelectTopPriority and maps the returned PriorityOutput value to one child node id. While
    /// that child is Running, later ticks skip the query and tick the same child. Example:
    /// PriorityOutput6 gives idx0 = 4, so Tick4 runs the walk sequence. If Tick4 returns Running,
    /// init0 becomes false and the next tick goes straight to Tick4 again.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
      this.rst0 = true;
      this.SetActiveComponent(0);

      if (this.init0) {
        switch (
          (BLBehaviourLibraryPrehistoric.PriorityType)
          sender.ActiveAgent.SelectTopPriority(sender, new int[] {
            0,1,2,5,6,7,8,9,10,11,8,10,9,11,12,13
          })
        ) {
          // Outputs 1 to 10 map to the nested tree (8), the stop-animation-wait sequences 1, 13,
          // 15 and 17, the walk sequences 4, 19, 23 and 27, and the sequence 31 that ends in jump
          // and fly.
          case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                        this.idx0 = 8; break;
          case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                        this.idx0 = 1; break;
          case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
                        this.idx0 = 13; break;
          case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput4:
                        this.idx0 = 15; break;
          case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput5:
                        this.idx0 = 17; break;
          case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput6:
                        this.idx0 = 4; break;
          case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput7:
                        this.idx0 = 19; break;
          case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput8:
                        this.idx0 = 23; break;
          case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput9:
                        this.idx0 = 27; break;
          case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput10:
                        this.idx0 = 31; break;
          // An output with no mapping fails at once, without ticking a child or running Reset0.
          case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
            return Behave.Runtime.BehaveResult.Failure;
          default:
            return Behave.Runtime.BehaveResult.Failure;
        }
      }

      Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;

      // When init0 is false, idx0 still holds the child chosen on the tick that started it,
      // because only Reset0 restores both fields together.
      switch (this.idx0) {
        case 8: {
          result = this.Tick8(sender);
        } break;
        case 1: {
          result = this.Tick1(sender);
        } break;
        case 13: {
          result = this.Tick13(sender);
        } break;
        case 15: {
          result = this.Tick15(sender);
        } break;
        case 17: {
          result = this.Tick17(sender);
        } break;
        case 4: {
          result = this.Tick4(sender);
        } break;
        case 19: {
          result = this.Tick19(sender);
        } break;
        case 23: {
          result = this.Tick23(sender);
        } break;
        case 27: {
          result = this.Tick27(sender);
        } break;
        case 31: {
          result = this.Tick31(sender);
        } break;
      }

      // Success and Failure both end the choice. Reset0 resets every child that ran and sets init0
      // back to true, so the next tick asks the agent again.
      switch (result) {
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset0(sender);
          return Behave.Runtime.BehaveResult.Failure;
        }
        case Behave.Runtime.BehaveResult.Success: {
          this.Reset0(sender); return Behave.Runtime.BehaveResult.Success;
        }
        // Running keeps idx0 and sets init0 to false. Another branch cannot take over until this
        // child finishes or the tree is reset.
        case Behave.Runtime.BehaveResult.Running: {
          this.init0     = false;
          return Behave.Runtime.BehaveResult.Running;
        }
      }
      return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Clears the selector's choice and resets all ten children; each child's own rst guard makes
    /// the calls for branches that never ran do nothing.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
      if (!this.rst0){return;}
      this.init0     = true;
      this.idx0      = 0;
      this.Reset8(sender);
      this.Reset1(sender);
      this.Reset13(sender);
      this.Reset15(sender);
      this.Reset17(sender);
      this.Reset4(sender);
      this.Reset19(sender);
      this.Reset23(sender);
      this.Reset27(sender);
      this.Reset31(sender);
      this.rst0 = false;
    }

    /// <summary>
    /// Sequence: Stop (37), the Stand animation (2), then a 9.0 wait (3). Each success moves idx1
    /// on, and any failure resets and fails the sequence. Example: on tick A, Stop succeeds, idx1
    /// becomes 1 and Running is returned. On tick B, Stand succeeds, idx1 becomes 2, and since idx1
    /// - 1 is 1 the method recurses, so the wait starts in the same tick. When the wait succeeds,
    /// idx1 becomes 3 and the sequence resets and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
      this.rst1 = true;
      this.SetActiveComponent(1);
      Behave.Runtime.BehaveResult result;

      switch (this.idx1) {
        case 0:
          result = this.Tick37(sender);
          break;
        case 1:
          result = this.Tick2(sender);
          break;
        case 2:
          result = this.Tick3(sender);
          break;
        // Reachable only if idx1 is already past the last child; it is reported as Success after a
        // reset.
        default:
          this.Reset1(sender); return Behave.Runtime.BehaveResult.Success;
      }

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          ++this.idx1;
          if (this.idx1 >= 3) {this.Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
          } else {
            // Only the step after child 1 continues in the same tick. Every other success hands
            // back Running, and the next child starts on the following tick.
            if (this.idx1-1 == 1){return this.Tick1(sender);}
            return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
        }

        case Behave.Runtime.BehaveResult.Running:
        default: return Behave.Runtime.BehaveResult.Running;
      }
    }

    /// <summary>
    /// Resets the children in order and puts idx1 back to 0. Called when the sequence succeeds or
    /// fails, and by Reset0 when the parent resets.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
      if (!this.rst1){return;}
      this.idx1      = 0;
      this.Reset37(sender);
      this.Reset2(sender);
      this.Reset3(sender);
      this.rst1      = false;
    }

    /// <summary>
    /// Leaf for id 17 with the string Stand. It marks itself for reset, runs through
    /// sender.TickAgent and records the id as the last ticked action. Success or Failure resets it,
    /// which sends ResetAgent for id 17 with the same string and float.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
      this.rst2      = true;
      this.SetActiveComponent(2);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(17, this.init2, sender, "Stand", 0.0f);
      // Written on sender, so when this tree runs under another sender, that tree's LastTicked is
      // the one that changes.
      sender.LastTickedAction = 17;
      // Running leaves init2 false, so the next TickAgent call skips the init delegate. Any other
      // result makes it true again, and Reset2 also sets it true.
      this.init2     = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset2(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Runs only if Tick2 ran since the last reset. It sets init2 back so the next run starts
    /// afresh, and sends ResetAgent with the same id and string as the tick.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
      if (!this.rst2){return;}
      this.init2     = true;
      sender.ResetAgent(17, sender, "Stand", 0.0f);
      this.rst2      = false;
    }

    /// <summary>
    /// Leaf for id 20 with float 9.0, following the same pattern as Tick2. It is the last child of
    /// sequence 1, so its Success completes that branch.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
      this.rst3      = true;
      this.SetActiveComponent(3);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(20, this.init3, sender, string.Empty, 9.0f);
      sender.LastTickedAction = 20;
      this.init3     = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset3(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset3(Behave.Runtime.Tree sender) {
      if (!this.rst3){return;}
      this.init3     = true;
      sender.ResetAgent(20, sender, string.Empty, 9.0f);
      this.rst3      = false;
    }

    /// <summary>
    /// Sequence: the Walk animation (5), then the duration decorator node 6. Unlike the three-child
    /// sequences, the recursion here follows child 0, so the decorator starts in the same tick that
    /// Walk succeeds. When node 6 succeeds, idx4 becomes 2 and the sequence ends with Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
      this.rst4      = true;
      this.SetActiveComponent(4);
      Behave.Runtime.BehaveResult result;

      switch (this.idx4) {
        case 0:
          result = this.Tick5(sender);
          break;
        case 1:
          result = this.Tick6(sender);
          break;
        default:
          this.Reset4(sender); return Behave.Runtime.BehaveResult.Success;
      }

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          ++this.idx4;
          if (this.idx4 >= 2) {this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
          } else {
            if (this.idx4-1 == 0){return this.Tick4(sender);}
            return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
        }

        case Behave.Runtime.BehaveResult.Running:
        default: return Behave.Runtime.BehaveResult.Running;
      }
    }

    /// <summary>
    /// Resets both children and sets idx4 back to 0.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
      if (!this.rst4){return;}
      this.idx4      = 0;
      this.Reset5(sender);
      this.Reset6(sender);
      this.rst4      = false;
    }

    /// <summary>
    /// Leaf for id 17 with the string Walk, following the same pattern as Tick2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
      this.rst5      = true;
      this.SetActiveComponent(5);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(17, this.init5, sender, "Walk", 0.0f);
      sender.LastTickedAction = 17;
      this.init5     = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset5(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset5(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset5(Behave.Runtime.Tree sender) {
      if (!this.rst5){return;}
      this.init5     = true;
      sender.ResetAgent(17, sender, "Walk", 0.0f);
      this.rst5      = false;
    }

    /// <summary>
    /// Duration decorator (id 23, float 2.0) over the random-walk leaf 7; the decorator is ticked
    /// first on every pass. On a decorator Success, the node takes the child's result and stays
    /// Running while the child runs. On decorator Running, the child restarts whenever it finishes.
    /// On decorator Failure, the node reports Success. Example: the decorator is Running and the
    /// child succeeds, so Reset7 runs and the node reports Running; the next tick starts Tick7
    /// afresh. When the decorator returns Failure, Reset6 resets both and the node succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
      this.rst6      = true;
      this.SetActiveComponent(6);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(23, this.init6, sender, string.Empty, 2.0f);
      // Decorators record themselves through LastTickedDecorator, which also overwrites
      // LastTicked.
      sender.LastTickedDecorator = 23;

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          switch (this.Tick7(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              this.Reset6(sender);
              return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              this.Reset6(sender);
              return Behave.Runtime.BehaveResult.Failure;
            }
            default:
            this.init6 = false; return Behave.Runtime.BehaveResult.Running;
          }
        }
        // A failing decorator becomes Success for the parent sequence, and the child is not ticked
        // on this pass.
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset6(sender); return Behave.Runtime.BehaveResult.Success;
        }
        // Decorator Running: the child's own Success or Failure only restarts it via Reset7. The
        // node stays Running, and init6 stays false so the decorator is not initialised again.
        default: {
          switch (this.Tick7(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              this.Reset7(sender);
              this.init6 = false; return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              this.Reset7(sender);
              this.init6 = false; return Behave.Runtime.BehaveResult.Running;
            }
            default:
            this.init6 = false; return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
    }

    /// <summary>
    /// Resets the decorator through ResetAgent with id 23 and 2.0, then resets its child.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender) {
      if (!this.rst6){return;}
      this.init6     = true;
      sender.ResetAgent(23, sender, string.Empty, 2.0f);
      this.Reset7(sender);
      this.rst6      = false;
    }

    /// <summary>
    /// Leaf for id 21 with float 0.3, the child under decorator 6.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
      this.rst7      = true;
      this.SetActiveComponent(7);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(21, this.init7, sender, string.Empty, 0.3f);
      sender.LastTickedAction = 21;
      // Each restart by Reset7 sets init7 back to true, so every new walk leg passes init again to
      // TickAgent.
      this.init7     = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset7(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset7(Behave.Runtime.Tree sender) {
      if (!this.rst7){return;}
      this.init7     = true;
      sender.ResetAgent(21, sender, string.Empty, 0.3f);
      this.rst7      = false;
    }

    /// <summary>
    /// Ticks the nested tree ref8 and maps its result. SetActiveComponent(8) exposes ref8 as
    /// ActiveReferenceTree while it runs. Success and Failure reset ref8 before returning.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
      this.rst8      = true;
      this.SetActiveComponent(8);
      // The nested tree receives sender's agent, sender itself and sender's data, that is, the
      // same sender this tree was ticked with.
      Behave.Runtime.BehaveResult result = this.ref8.Tick(
        sender.ActiveAgent, sender, sender.ActiveData);

      switch (result) {
        case Behave.Runtime.BehaveResult.Success:
          this.Reset8(sender); return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
          this.Reset8(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref8 with sender's agent and data, only if it was ticked since the last reset.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender) {
      if (!this.rst8){return;}
      this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      this.rst8     = false;
    }

    /// <summary>
    /// Leaf for id 17 with the string Idle down, the middle child of sequence 13.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
      this.rst9      = true;
      this.SetActiveComponent(9);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(17, this.init9, sender, "Idle down", 0.0f);
      sender.LastTickedAction = 17;
      this.init9     = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset9(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset9(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset9(Behave.Runtime.Tree sender) {
      if (!this.rst9){return;}
      this.init9     = true;
      sender.ResetAgent(17, sender, "Idle down", 0.0f);
      this.rst9      = false;
    }

    /// <summary>
    /// Leaf for id 17 with the string Idle wings up, the middle child of sequence 15.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
      this.rst10     = true;
      this.SetActiveComponent(10);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(17, this.init10, sender, "Idle wings up", 0.0f);
      sender.LastTickedAction = 17;
      this.init10    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset10(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset10(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset10(Behave.Runtime.Tree sender) {
      if (!this.rst10){return;}
      this.init10    = true;
      sender.ResetAgent(17, sender, "Idle wings up", 0.0f);
      this.rst10     = false;
    }

    /// <summary>
    /// Leaf for id 17 with the string Eating, the middle child of sequence 17.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
      this.rst11     = true;
      this.SetActiveComponent(11);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(17, this.init11, sender, "Eating", 0.0f);
      sender.LastTickedAction = 17;
      this.init11    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset11(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset11(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset11(Behave.Runtime.Tree sender) {
      if (!this.rst11){return;}
      this.init11    = true;
      sender.ResetAgent(17, sender, "Eating", 0.0f);
      this.rst11     = false;
    }

    /// <summary>
    /// Root wrapper called by Tick. It ticks the selector Tick0, and when the selector finishes
    /// either way, it resets the whole subtree through Reset12 before passing the result up.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
      this.rst12     = true;
      this.SetActiveComponent(12);

      switch (this.Tick0(sender)) {
        case Behave.Runtime.BehaveResult.Success: {
          this.Reset12(sender); return Behave.Runtime.BehaveResult.Success;
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset12(sender); return Behave.Runtime.BehaveResult.Failure;
        }
        default: return Behave.Runtime.BehaveResult.Running;
      }
    }

    /// <summary>
    /// Reset entry used by the public Reset. It forwards to Reset0 only when the root has been
    /// ticked since the last reset.
    /// </summary>
    private void Reset12(Behave.Runtime.Tree sender) {
      if (!this.rst12){return;}
      this.Reset0(sender);
      this.rst12     = false;
    }

    /// <summary>
    /// Sequence: Stop (38), the Idle down animation (9), then a 4.0 wait (14). It steps like Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
      this.rst13     = true;
      this.SetActiveComponent(13);
      Behave.Runtime.BehaveResult result;

      switch (this.idx13) {
        case 0:
          result = this.Tick38(sender);
          break;
        case 1:
          result = this.Tick9(sender);
          break;
        case 2:
          result = this.Tick14(sender);
          break;
        default:
          this.Reset13(sender); return Behave.Runtime.BehaveResult.Success;
      }

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          ++this.idx13;
          if (this.idx13 >= 3) {this.Reset13(sender);
            return Behave.Runtime.BehaveResult.Success;
          } else {
            // As in Tick1, only the success of child 1, the animation, continues at once into the
            // wait.
            if (this.idx13-1 == 1){return this.Tick13(sender);}
            return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset13(sender); return Behave.Runtime.BehaveResult.Failure;
        }

        case Behave.Runtime.BehaveResult.Running:
        default: return Behave.Runtime.BehaveResult.Running;
      }
    }

    private void Reset13(Behave.Runtime.Tree sender) {
      if (!this.rst13){return;}
      this.idx13     = 0;
      this.Reset38(sender);
      this.Reset9(sender);
      this.Reset14(sender);
      this.rst13     = false;
    }

    /// <summary>
    /// Leaf for id 20 with float 4.0, the last child of sequence 13.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
      this.rst14     = true;
      this.SetActiveComponent(14);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(20, this.init14, sender, string.Empty, 4.0f);
      sender.LastTickedAction = 20;
      this.init14    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset14(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset14(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset14(Behave.Runtime.Tree sender) {
      if (!this.rst14){return;}
      this.init14    = true;
      sender.ResetAgent(20, sender, string.Empty, 4.0f);
      this.rst14     = false;
    }

    /// <summary>
    /// Sequence: Stop (39), the Idle wings up animation (10), then a 6.0 wait (16), stepped like
    /// Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
      this.rst15     = true;
      this.SetActiveComponent(15);
      Behave.Runtime.BehaveResult result;

      switch (this.idx15) {
        case 0:
          result = this.Tick39(sender);
          break;
        case 1:
          result = this.Tick10(sender);
          break;
        case 2:
          result = this.Tick16(sender);
          break;
        default:
          this.Reset15(sender); return Behave.Runtime.BehaveResult.Success;
      }

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          ++this.idx15;
          if (this.idx15 >= 3) {this.Reset15(sender);
            return Behave.Runtime.BehaveResult.Success;
          } else {
            if (this.idx15-1 == 1){return this.Tick15(sender);}
            return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset15(sender); return Behave.Runtime.BehaveResult.Failure;
        }

        case Behave.Runtime.BehaveResult.Running:
        default: return Behave.Runtime.BehaveResult.Running;
      }
    }

    private void Reset15(Behave.Runtime.Tree sender) {
      if (!this.rst15){return;}
      this.idx15     = 0;
      this.Reset39(sender);
      this.Reset10(sender);
      this.Reset16(sender);
      this.rst15     = false;
    }

    /// <summary>
    /// Leaf for id 20 with float 6.0, the last child of sequence 15.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
      this.rst16     = true;
      this.SetActiveComponent(16);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(20, this.init16, sender, string.Empty, 6.0f);
      sender.LastTickedAction = 20;
      this.init16    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset16(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset16(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset16(Behave.Runtime.Tree sender) {
      if (!this.rst16){return;}
      this.init16    = true;
      sender.ResetAgent(20, sender, string.Empty, 6.0f);
      this.rst16     = false;
    }

    /// <summary>
    /// Sequence: Stop (40), the Eating animation (11), then a 2.0 wait (18), stepped like Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) {
      this.rst17     = true;
      this.SetActiveComponent(17);
      Behave.Runtime.BehaveResult result;

      switch (this.idx17) {
        case 0:
          result = this.Tick40(sender);
          break;
        case 1:
          result = this.Tick11(sender);
          break;
        case 2:
          result = this.Tick18(sender);
          break;
        default:
          this.Reset17(sender); return Behave.Runtime.BehaveResult.Success;
      }

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          ++this.idx17;
          if (this.idx17 >= 3) {this.Reset17(sender);
            return Behave.Runtime.BehaveResult.Success;
          } else {
            if (this.idx17-1 == 1){return this.Tick17(sender);}
            return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset17(sender); return Behave.Runtime.BehaveResult.Failure;
        }

        case Behave.Runtime.BehaveResult.Running:
        default: return Behave.Runtime.BehaveResult.Running;
      }
    }

    private void Reset17(Behave.Runtime.Tree sender) {
      if (!this.rst17){return;}
      this.idx17     = 0;
      this.Reset40(sender);
      this.Reset11(sender);
      this.Reset18(sender);
      this.rst17     = false;
    }

    /// <summary>
    /// Leaf for id 20 with float 2.0, the last child of sequence 17.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender) {
      this.rst18     = true;
      this.SetActiveComponent(18);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(20, this.init18, sender, string.Empty, 2.0f);
      sender.LastTickedAction = 20;
      this.init18    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset18(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset18(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset18(Behave.Runtime.Tree sender) {
      if (!this.rst18){return;}
      this.init18    = true;
      sender.ResetAgent(20, sender, string.Empty, 2.0f);
      this.rst18     = false;
    }

    /// <summary>
    /// Sequence: the Sneaks animation (20), then duration decorator 21, stepped like Tick4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender) {
      this.rst19     = true;
      this.SetActiveComponent(19);
      Behave.Runtime.BehaveResult result;

      switch (this.idx19) {
        case 0:
          result = this.Tick20(sender);
          break;
        case 1:
          result = this.Tick21(sender);
          break;
        default:
          this.Reset19(sender); return Behave.Runtime.BehaveResult.Success;
      }

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          ++this.idx19;
          if (this.idx19 >= 2) {this.Reset19(sender);
            return Behave.Runtime.BehaveResult.Success;
          } else {
            // Right after Sneaks succeeds, idx19 - 1 is 0, so the decorator is ticked in the same
            // call.
            if (this.idx19-1 == 0){return this.Tick19(sender);}
            return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset19(sender); return Behave.Runtime.BehaveResult.Failure;
        }

        case Behave.Runtime.BehaveResult.Running:
        default: return Behave.Runtime.BehaveResult.Running;
      }
    }

    private void Reset19(Behave.Runtime.Tree sender) {
      if (!this.rst19){return;}
      this.idx19     = 0;
      this.Reset20(sender);
      this.Reset21(sender);
      this.rst19     = false;
    }

    /// <summary>
    /// Leaf for id 17 with the string Sneaks.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender) {
      this.rst20     = true;
      this.SetActiveComponent(20);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(17, this.init20, sender, "Sneaks", 0.0f);
      sender.LastTickedAction = 17;
      this.init20    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset20(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset20(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset20(Behave.Runtime.Tree sender) {
      if (!this.rst20){return;}
      this.init20    = true;
      sender.ResetAgent(17, sender, "Sneaks", 0.0f);
      this.rst20     = false;
    }

    /// <summary>
    /// Duration decorator (id 23, float 2.0) over random-walk leaf 22, with the same result rules
    /// as Tick6. Decorator Failure reports Success, and decorator Running restarts the child
    /// whenever it ends.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender) {
      this.rst21     = true;
      this.SetActiveComponent(21);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(23, this.init21, sender, string.Empty, 2.0f);
      sender.LastTickedDecorator = 23;

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          switch (this.Tick22(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              this.Reset21(sender);
              return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              this.Reset21(sender);
              return Behave.Runtime.BehaveResult.Failure;
            }
            default:
            this.init21 = false; return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset21(sender); return Behave.Runtime.BehaveResult.Success;
        }
        default: {
          switch (this.Tick22(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              this.Reset22(sender);
              this.init21 = false; return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              this.Reset22(sender);
              this.init21 = false; return Behave.Runtime.BehaveResult.Running;
            }
            default:
            this.init21 = false; return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
    }

    private void Reset21(Behave.Runtime.Tree sender) {
      if (!this.rst21){return;}
      this.init21    = true;
      sender.ResetAgent(23, sender, string.Empty, 2.0f);
      this.Reset22(sender);
      this.rst21     = false;
    }

    /// <summary>
    /// Leaf for id 21 with float 0.3 under decorator 21.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender) {
      this.rst22     = true;
      this.SetActiveComponent(22);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(21, this.init22, sender, string.Empty, 0.3f);
      sender.LastTickedAction = 21;
      this.init22    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset22(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset22(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset22(Behave.Runtime.Tree sender) {
      if (!this.rst22){return;}
      this.init22    = true;
      sender.ResetAgent(21, sender, string.Empty, 0.3f);
      this.rst22     = false;
    }

    /// <summary>
    /// Sequence: the Run animation (24), then duration decorator 25, stepped like Tick4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender) {
      this.rst23     = true;
      this.SetActiveComponent(23);
      Behave.Runtime.BehaveResult result;

      switch (this.idx23) {
        case 0:
          result = this.Tick24(sender);
          break;
        case 1:
          result = this.Tick25(sender);
          break;
        default:
          this.Reset23(sender); return Behave.Runtime.BehaveResult.Success;
      }

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          ++this.idx23;
          if (this.idx23 >= 2) {this.Reset23(sender);
            return Behave.Runtime.BehaveResult.Success;
          } else {
            if (this.idx23-1 == 0){return this.Tick23(sender);}
            return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset23(sender); return Behave.Runtime.BehaveResult.Failure;
        }

        case Behave.Runtime.BehaveResult.Running:
        default: return Behave.Runtime.BehaveResult.Running;
      }
    }

    private void Reset23(Behave.Runtime.Tree sender) {
      if (!this.rst23){return;}
      this.idx23     = 0;
      this.Reset24(sender);
      this.Reset25(sender);
      this.rst23     = false;
    }

    /// <summary>
    /// Leaf for id 17 with the string Run.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender) {
      this.rst24     = true;
      this.SetActiveComponent(24);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(17, this.init24, sender, "Run", 0.0f);
      sender.LastTickedAction = 17;
      this.init24    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset24(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset24(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset24(Behave.Runtime.Tree sender) {
      if (!this.rst24){return;}
      this.init24    = true;
      sender.ResetAgent(17, sender, "Run", 0.0f);
      this.rst24     = false;
    }

    /// <summary>
    /// Duration decorator (id 23, float 2.0) over random-walk leaf 26, with the same rules as
    /// Tick6. Only the child's float, 1.0, differs from node 6.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender) {
      this.rst25     = true;
      this.SetActiveComponent(25);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(23, this.init25, sender, string.Empty, 2.0f);
      sender.LastTickedDecorator = 23;

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          switch (this.Tick26(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              this.Reset25(sender);
              return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              this.Reset25(sender);
              return Behave.Runtime.BehaveResult.Failure;
            }
            default:
            this.init25 = false; return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset25(sender); return Behave.Runtime.BehaveResult.Success;
        }
        default: {
          switch (this.Tick26(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              this.Reset26(sender);
              this.init25 = false; return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              this.Reset26(sender);
              this.init25 = false; return Behave.Runtime.BehaveResult.Running;
            }
            default:
            this.init25 = false; return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
    }

    private void Reset25(Behave.Runtime.Tree sender) {
      if (!this.rst25){return;}
      this.init25    = true;
      sender.ResetAgent(23, sender, string.Empty, 2.0f);
      this.Reset26(sender);
      this.rst25     = false;
    }

    /// <summary>
    /// Leaf for id 21 with float 1.0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender) {
      this.rst26     = true;
      this.SetActiveComponent(26);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(21, this.init26, sender, string.Empty, 1.0f);
      sender.LastTickedAction = 21;
      this.init26    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset26(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset26(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset26(Behave.Runtime.Tree sender) {
      if (!this.rst26){return;}
      this.init26    = true;
      sender.ResetAgent(21, sender, string.Empty, 1.0f);
      this.rst26     = false;
    }

    /// <summary>
    /// Sequence: the Run fast animation (28), then duration decorator 29, stepped like Tick4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender) {
      this.rst27     = true;
      this.SetActiveComponent(27);
      Behave.Runtime.BehaveResult result;

      switch (this.idx27) {
        case 0:
          result = this.Tick28(sender);
          break;
        case 1:
          result = this.Tick29(sender);
          break;
        default:
          this.Reset27(sender); return Behave.Runtime.BehaveResult.Success;
      }

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          ++this.idx27;
          if (this.idx27 >= 2) {this.Reset27(sender);
            return Behave.Runtime.BehaveResult.Success;
          } else {
            if (this.idx27-1 == 0){return this.Tick27(sender);}
            return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset27(sender); return Behave.Runtime.BehaveResult.Failure;
        }

        case Behave.Runtime.BehaveResult.Running:
        default: return Behave.Runtime.BehaveResult.Running;
      }
    }

    private void Reset27(Behave.Runtime.Tree sender) {
      if (!this.rst27){return;}
      this.idx27     = 0;
      this.Reset28(sender);
      this.Reset29(sender);
      this.rst27     = false;
    }

    /// <summary>
    /// Leaf for id 17 with the string Run fast.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender) {
      this.rst28     = true;
      this.SetActiveComponent(28);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(17, this.init28, sender, "Run fast", 0.0f);
      sender.LastTickedAction = 17;
      this.init28    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset28(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset28(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset28(Behave.Runtime.Tree sender) {
      if (!this.rst28){return;}
      this.init28    = true;
      sender.ResetAgent(17, sender, "Run fast", 0.0f);
      this.rst28     = false;
    }

    /// <summary>
    /// Duration decorator (id 23, float 2.0) over random-walk leaf 30 with float 1.2, with the same
    /// rules as Tick6.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender) {
      this.rst29     = true;
      this.SetActiveComponent(29);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(23, this.init29, sender, string.Empty, 2.0f);
      sender.LastTickedDecorator = 23;

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          switch (this.Tick30(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              this.Reset29(sender);
              return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              this.Reset29(sender);
              return Behave.Runtime.BehaveResult.Failure;
            }
            default:
            this.init29 = false; return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset29(sender); return Behave.Runtime.BehaveResult.Success;
        }
        default: {
          switch (this.Tick30(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              this.Reset30(sender);
              this.init29 = false; return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              this.Reset30(sender);
              this.init29 = false; return Behave.Runtime.BehaveResult.Running;
            }
            default:
            this.init29 = false; return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
    }

    private void Reset29(Behave.Runtime.Tree sender) {
      if (!this.rst29){return;}
      this.init29    = true;
      sender.ResetAgent(23, sender, string.Empty, 2.0f);
      this.Reset30(sender);
      this.rst29     = false;
    }

    /// <summary>
    /// Leaf for id 21 with float 1.2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender) {
      this.rst30     = true;
      this.SetActiveComponent(30);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(21, this.init30, sender, string.Empty, 1.2f);
      sender.LastTickedAction = 21;
      this.init30    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset30(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset30(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset30(Behave.Runtime.Tree sender) {
      if (!this.rst30){return;}
      this.init30    = true;
      sender.ResetAgent(21, sender, string.Empty, 1.2f);
      this.rst30     = false;
    }

    /// <summary>
    /// Four-step sequence: the Run fast to fly animation (32), duration decorator 33, Jump (35) and
    /// Fly (36). Example: after the animation succeeds, idx31 is 1 and the decorator starts in the
    /// same tick. When node 33 succeeds, idx31 is 2 and Running is returned, so Jump starts on the
    /// next tick. The same happens after Jump, and Fly's Success makes idx31 4, which completes the
    /// branch.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick31(Behave.Runtime.Tree sender) {
      this.rst31     = true;
      this.SetActiveComponent(31);
      Behave.Runtime.BehaveResult result;

      switch (this.idx31) {
        case 0:
          result = this.Tick32(sender);
          break;
        case 1:
          result = this.Tick33(sender);
          break;
        case 2:
          result = this.Tick35(sender);
          break;
        case 3:
          result = this.Tick36(sender);
          break;
        default:
          this.Reset31(sender); return Behave.Runtime.BehaveResult.Success;
      }

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          ++this.idx31;
          if (this.idx31 >= 4) {this.Reset31(sender);
            return Behave.Runtime.BehaveResult.Success;
          } else {
            // idx31 - 1 is 0 only right after the animation step.
            if (this.idx31-1 == 0){return this.Tick31(sender);}
            return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset31(sender); return Behave.Runtime.BehaveResult.Failure;
        }

        case Behave.Runtime.BehaveResult.Running:
        default: return Behave.Runtime.BehaveResult.Running;
      }
    }

    /// <summary>
    /// Resets the four children and sets idx31 back to 0; a failure in any of them fails and resets
    /// the whole branch.
    /// </summary>
    private void Reset31(Behave.Runtime.Tree sender) {
      if (!this.rst31){return;}
      this.idx31     = 0;
      this.Reset32(sender);
      this.Reset33(sender);
      this.Reset35(sender);
      this.Reset36(sender);
      this.rst31     = false;
    }

    /// <summary>
    /// Leaf for id 17 with the string Run fast to fly.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick32(Behave.Runtime.Tree sender) {
      this.rst32     = true;
      this.SetActiveComponent(32);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(17, this.init32, sender, "Run fast to fly", 0.0f);
      sender.LastTickedAction = 17;
      this.init32    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset32(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset32(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset32(Behave.Runtime.Tree sender) {
      if (!this.rst32){return;}
      this.init32    = true;
      sender.ResetAgent(17, sender, "Run fast to fly", 0.0f);
      this.rst32     = false;
    }

    /// <summary>
    /// Duration decorator (id 23, float 2.0) over random-walk leaf 34, with the same rules as
    /// Tick6. Its Failure still reports Success, which lets the sequence go on to Jump.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick33(Behave.Runtime.Tree sender) {
      this.rst33     = true;
      this.SetActiveComponent(33);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(23, this.init33, sender, string.Empty, 2.0f);
      sender.LastTickedDecorator = 23;

      switch (result) {
        case Behave.Runtime.BehaveResult.Success: {
          switch (this.Tick34(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              this.Reset33(sender);
              return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              this.Reset33(sender);
              return Behave.Runtime.BehaveResult.Failure;
            }
            default:
            this.init33 = false; return Behave.Runtime.BehaveResult.Running;
          }
        }
        case Behave.Runtime.BehaveResult.Failure: {
          this.Reset33(sender); return Behave.Runtime.BehaveResult.Success;
        }
        default: {
          switch (this.Tick34(sender)) {
            case Behave.Runtime.BehaveResult.Success: {
              this.Reset34(sender);
              this.init33 = false; return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
              this.Reset34(sender);
              this.init33 = false; return Behave.Runtime.BehaveResult.Running;
            }
            default:
            this.init33 = false; return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
    }

    private void Reset33(Behave.Runtime.Tree sender) {
      if (!this.rst33){return;}
      this.init33    = true;
      sender.ResetAgent(23, sender, string.Empty, 2.0f);
      this.Reset34(sender);
      this.rst33     = false;
    }

    /// <summary>
    /// Leaf for id 21 with float 1.2 under decorator 33.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick34(Behave.Runtime.Tree sender) {
      this.rst34     = true;
      this.SetActiveComponent(34);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(21, this.init34, sender, string.Empty, 1.2f);
      sender.LastTickedAction = 21;
      this.init34    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset34(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset34(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset34(Behave.Runtime.Tree sender) {
      if (!this.rst34){return;}
      this.init34    = true;
      sender.ResetAgent(21, sender, string.Empty, 1.2f);
      this.rst34     = false;
    }

    /// <summary>
    /// Leaf for id 11, the Jump slot, with an empty string and a 0 float.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick35(Behave.Runtime.Tree sender) {
      this.rst35     = true;
      this.SetActiveComponent(35);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(11, this.init35, sender, string.Empty, 0.0f);
      sender.LastTickedAction = 11;
      this.init35    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset35(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset35(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset35(Behave.Runtime.Tree sender) {
      if (!this.rst35){return;}
      this.init35    = true;
      sender.ResetAgent(11, sender, string.Empty, 0.0f);
      this.rst35     = false;
    }

    /// <summary>
    /// Leaf for id 8, the Fly slot; its Success completes sequence 31. Here 8 is an action id for
    /// TickAgent, not node 8: this node enters SetActiveComponent with 36, so it does not expose
    /// ref8.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick36(Behave.Runtime.Tree sender) {
      this.rst36     = true;
      this.SetActiveComponent(36);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(8, this.init36, sender, string.Empty, 0.0f);
      sender.LastTickedAction = 8;
      this.init36    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset36(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset36(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset36(Behave.Runtime.Tree sender) {
      if (!this.rst36){return;}
      this.init36    = true;
      sender.ResetAgent(8, sender, string.Empty, 0.0f);
      this.rst36     = false;
    }

    /// <summary>
    /// Stop leaf (id 18) that opens sequence 1. Its Success returns Running to the sequence, so the
    /// animation starts on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick37(Behave.Runtime.Tree sender) {
      this.rst37     = true;
      this.SetActiveComponent(37);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(18, this.init37, sender, string.Empty, 0.0f);
      sender.LastTickedAction = 18;
      this.init37    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset37(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset37(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset37(Behave.Runtime.Tree sender) {
      if (!this.rst37){return;}
      this.init37    = true;
      sender.ResetAgent(18, sender, string.Empty, 0.0f);
      this.rst37     = false;
    }

    /// <summary>
    /// Stop leaf (id 18) that opens sequence 13.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick38(Behave.Runtime.Tree sender) {
      this.rst38     = true;
      this.SetActiveComponent(38);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(18, this.init38, sender, string.Empty, 0.0f);
      sender.LastTickedAction = 18;
      this.init38    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset38(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset38(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset38(Behave.Runtime.Tree sender) {
      if (!this.rst38){return;}
      this.init38    = true;
      sender.ResetAgent(18, sender, string.Empty, 0.0f);
      this.rst38     = false;
    }

    /// <summary>
    /// Stop leaf (id 18) that opens sequence 15.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick39(Behave.Runtime.Tree sender) {
      this.rst39     = true;
      this.SetActiveComponent(39);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(18, this.init39, sender, string.Empty, 0.0f);
      sender.LastTickedAction = 18;
      this.init39    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset39(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset39(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset39(Behave.Runtime.Tree sender) {
      if (!this.rst39){return;}
      this.init39    = true;
      sender.ResetAgent(18, sender, string.Empty, 0.0f);
      this.rst39     = false;
    }

    /// <summary>
    /// Stop leaf (id 18) that opens sequence 17.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick40(Behave.Runtime.Tree sender) {
      this.rst40     = true;
      this.SetActiveComponent(40);
      Behave.Runtime.BehaveResult result
        = sender.TickAgent(18, this.init40, sender, string.Empty, 0.0f);
      sender.LastTickedAction = 18;
      this.init40    = !(result == Behave.Runtime.BehaveResult.Running);

      if (result == Behave.Runtime.BehaveResult.Success) {
        this.Reset40(sender); return Behave.Runtime.BehaveResult.Success;
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        this.Reset40(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset40(Behave.Runtime.Tree sender) {
      if (!this.rst40){return;}
      this.init40    = true;
      sender.ResetAgent(18, sender, string.Empty, 0.0f);
      this.rst40     = false;
    }
    #endregion
}
